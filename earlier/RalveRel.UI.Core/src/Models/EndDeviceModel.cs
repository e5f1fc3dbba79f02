/*
 * Mutable end device node in the UI layer that implements IEndDevice, with an optional PeerId. The
 * equality operators compare Address and Name, using invariant culture. The hash comes from the
 * text "Name Address". Clone is shallow, so ModemInfo and PortSettings stay shared with the
 * original.
 */
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using System;

namespace RalveRel.UI.Core.Models
{
    public sealed class EndDeviceModel : IEndDevice, IEquatable<EndDeviceModel>
    {
        public ushort? Address { get; set; }
        public ushort CheckTime { get; set; }
        public int Id { get; set; }
        public bool IsUnicasting { get; set; }
        public IModemInfo ModemInfo { get; set; }
        public string Name { get; set; }
        public int? PeerId { get; set; }
        public string PreSharedKey { get; set; }
        public IPortSettings PortSettings { get; set; }
        public NodeState State { get; set; }

        public EndDeviceModel Clone() => (EndDeviceModel)MemberwiseClone();
        public override string ToString() => Name;

        public static bool operator !=(EndDeviceModel left, EndDeviceModel right) => !(left == right);
        public static bool operator ==(EndDeviceModel left, EndDeviceModel right)
        {
            if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
            {
                return ReferenceEquals(left, right);
            }

            if (ReferenceEquals(left, right))
            {
                return true;
            }

            // Id, PeerId, State and the settings are ignored, so two devices with the same address
            // and name compare equal; two null Addresses also match.
            return left.Address == right.Address && left.Name.Equals(right.Name, StringComparison.InvariantCulture);
        }

        public override int GetHashCode() => $"{Name} {Address}".GetHashCode();
        public override bool Equals(object obj) => Equals(obj as EndDeviceModel);
        public bool Equals(EndDeviceModel other) => other is not null && ((INode)this).Equals(other);
    }
}
