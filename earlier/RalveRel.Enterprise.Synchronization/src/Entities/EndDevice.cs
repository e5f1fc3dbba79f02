/*
 * Holds an end device node's state; its NodeMT7192 attribute makes NodeConfigurationService send
 * it to EndDeviceConfigurationService.
 */
using IEndDevice = RalveRel.Enterprise.Common.Entities.IEndDevice;
using INode = RalveRel.Enterprise.Common.Entities.INode;
using IModemInfo = RalveRel.Enterprise.Common.Entities.IModemInfo;
using NodeState = RalveRel.Enterprise.Common.Enums.NodeState;
using IPortSettings = RalveRel.Enterprise.Common.Entities.IPortSettings;
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Synchronization.Attributes;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    [Node(
        DeviceType.NodeMT7192
        )]
    public sealed class EndDevice : IEndDevice
    {
        public string Name { set; get; }

        public NodeState State { set; get; }

        /// <summary>
        /// EndDeviceConfigurationService.Configure turns this into a 16-byte array and writes it to
        /// the modem.
        /// </summary>
        public string PreSharedKey { set; get; } 

        public IModemInfo ModemInfo { set; get; }

        public IPortSettings PortSettings { set; get; }

        /// <summary>
        /// EndDevicePrototype leaves this null.
        /// </summary>
        public ushort? Address { set; get; }

        public ushort CheckTime { set; get; }

        public int Id { set; get; }

        public bool IsUnicasting { set; get; }

        /// <summary>
        /// Cloned nodes start with BroadcastingPeerAddress, 32769, as their peer.
        /// </summary>
        public int? PeerId { set; get; }
    }
}
