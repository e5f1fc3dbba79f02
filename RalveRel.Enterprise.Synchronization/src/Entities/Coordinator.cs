/*
 * Plain mutable record for a coordinator node. Its Node attribute makes GetDeviceType report
 * DeviceType.Coordinator, which routes the node to the coordinator configuration service.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Attributes;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    /// <summary>Represents a <see cref="Node"/> of <see cref="DeviceType.Coordinator"/> type.</summary>
    [Node(DeviceType.Coordinator)]
    public sealed class Coordinator : ICoordinator
    {
        public ushort? Address { get; set; }
        public ushort CheckTime { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// When true, auto-configuration sets the peer address to the broadcasting peer address;
        /// otherwise it sets it to 0.
        /// </summary>
        public bool IsBroadcasting { get; set; }
        public IModemInfo ModemInfo { get; set; }
        public string Name { get; set; }
        public IPortSettings PortSettings { get; set; }
        public string PreSharedKey { get; set; }
        public NodeState State { get; set; }
    }
}
