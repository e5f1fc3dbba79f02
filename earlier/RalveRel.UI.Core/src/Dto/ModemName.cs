/*
 * List item for a modem that a view can bind to, carrying a check flag and a node state. Identity
 * is Id plus Name, compared with invariant culture, so two items with equal Id and Name are equal
 * whatever their IsChecked or State.
 */
using RalveRel.Enterprise.Common.Enums;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RalveRel.UI.Core.Dto
{
    public sealed class ModemName : INotifyPropertyChanged, IEquatable<ModemName>
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }
        public bool IsChecked { get; set; }
        public string Name { get; set; }
        public NodeState State { get; set; }

        /// <summary>
        /// The auto-property setters never call this, so code that changes a property must raise
        /// the notification itself.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));
        public override string ToString() => $"{nameof(Name)}: {Name}, {nameof(Id)}: {Id}, {nameof(State)}: {State}";
        public static bool operator !=(ModemName left, ModemName right) => !(left == right);
        public static bool operator ==(ModemName left, ModemName right)
        {
            // When either side is null, the result is true only if both are null, so null never
            // gets dereferenced here.
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return ReferenceEquals(left, right);
            }

            if (ReferenceEquals(left, right))
            {
                return true;
            }

            return left.Id == right.Id && left.Name.Equals(right.Name, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// Hash uses Id and Name, as equality does, so equal items hash alike whatever their state.
        /// </summary>
        public override int GetHashCode() => Name.GetHashCode() + Id.GetHashCode();
        public override bool Equals(object obj) => Equals(obj as ModemName);
        public bool Equals(ModemName other) => other is not null && this.Id == other.Id && this.Name.Equals(other.Name, StringComparison.InvariantCulture);
        /// <summary>
        /// Shallow copy; the event's subscriber list is copied along with the fields.
        /// </summary>
        public ModemName Clone() => (ModemName)MemberwiseClone();
    }
}
