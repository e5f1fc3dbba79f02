/*
 * Mutable end device record whose Node attribute makes GetDeviceType report DeviceType.EndDevice.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Attributes;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    /// <summary>Represents a <see cref="Node"/> of <see cref="DeviceType.EndDevice"/> type.</summary>
    [Node(DeviceType.EndDevice)]
    public sealed class EndDevice : IEndDevice
    {
        public ushort? Address { get; set; }
        public ushort CheckTime { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// When true, the coordinator registers this device under its own Address; when false,
        /// under the broadcasting address.
        /// </summary>
        public bool IsUnicasting { get; set; }
        public IModemInfo ModemInfo { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Matched against node Ids during auto-configuration; null or no match gives the
        /// broadcasting peer address.
        /// </summary>
        public int? PeerId { get; set; }
        public IPortSettings PortSettings { get; set; }
        public string PreSharedKey { get; set; }
        public NodeState State { get; set; }
    }
}
