/*
 * Describes one modem for a checkable list: its id, name and node state, plus a checked flag that
 * notifies bindings.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RalveRel.Enterprise.Common.Enums;

#nullable disable

namespace RalveRel.UI.Core.Dto
{
    public sealed record ModemName : INotifyPropertyChanged
    {
        #region Private Fields

        private bool _isChecked;

        #endregion Private Fields

        #region Public Properties

        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                // The event fires on every set, even when the value does not change; Id, Name and
                // State raise no notification.
                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public string Name { get; set; }

        public NodeState State { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// With no argument, the compiler fills in the calling member's name.
        /// </summary>
        public void OnPropertyChanged([CallerMemberName] string propName = default) =>
           PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propName));

        #endregion Public Methods
    }
}
