/*
 * Mutable coordinator node in the UI layer that implements ICoordinator. The equality operators
 * compare Address and Name, using invariant culture. The hash is built from the text "Name
 * Address", so nodes with the same name and address hash alike. Clone is shallow, so ModemInfo and
 * PortSettings stay shared with the original.
 */
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using System;

namespace RalveRel.UI.Core.Models
{
    public sealed class CoordinatorModel : ICoordinator, IEquatable<CoordinatorModel>
    {
        public ushort? Address { get; set; }
        public ushort CheckTime { get; set; }
        public int Id { get; set; }
        public bool IsBroadcasting { get; set; }
        public IModemInfo ModemInfo { get; set; }
        public string Name { get; set; }
        public IPortSettings PortSettings { get; set; }
        public string PreSharedKey { get; set; }
        public NodeState State { get; set; }

        public CoordinatorModel Clone() => (CoordinatorModel)MemberwiseClone();
        public override string ToString() => Name;

        public static bool operator !=(CoordinatorModel left, CoordinatorModel right) => !(left == right);
        public static bool operator ==(CoordinatorModel left, CoordinatorModel right)
        {
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return ReferenceEquals(left, right);
            }

            if (ReferenceEquals(left, right))
            {
                return true;
            }

            // Id, State and the settings are ignored, so two nodes with the same address and name
            // compare equal; two null Addresses also count as a match.
            return left.Address == right.Address && left.Name.Equals(right.Name, StringComparison.InvariantCulture);
        }

        public override int GetHashCode() => $"{Name} {Address}".GetHashCode();
        public override bool Equals(object obj) => Equals(obj as CoordinatorModel);
        public bool Equals(CoordinatorModel other) => other is not null && ((INode)this).Equals(other);
    }
}
