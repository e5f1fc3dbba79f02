/*
 * Holds a coordinator node's state; its NodeMT7188 attribute makes NodeConfigurationService send
 * it to CoordinatorConfigurationService.
 */
using ICoordinator = RalveRel.Enterprise.Common.Entities.ICoordinator;
using INode = RalveRel.Enterprise.Common.Entities.INode;
using IModemInfo = RalveRel.Enterprise.Common.Entities.IModemInfo;
using NodeState = RalveRel.Enterprise.Common.Enums.NodeState;
using IPortSettings = RalveRel.Enterprise.Common.Entities.IPortSettings;
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Synchronization.Attributes;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    [Node(
        DeviceType.NodeMT7188
        )]
    public sealed class Coordinator : ICoordinator
    {
        public string Name { set; get; }

        public NodeState State { set; get; }

        /// <summary>
        /// CoordinatorConfigurationService.Configure turns this into a 16-byte array and writes it
        /// to the modem.
        /// </summary>
        public string PreSharedKey { set; get; }

        public IModemInfo ModemInfo { set; get; }

        public IPortSettings PortSettings { set; get; }

        /// <summary>
        /// CoordinatorPrototype sets this from CoordinatorAddress, 0.
        /// </summary>
        public ushort? Address { set; get; }

        public ushort CheckTime { set; get; }

        public int Id { set; get; }

        /// <summary>
        /// CoordinatorPrototype sets this to true.
        /// </summary>
        public bool IsBroadcasting { set; get; }
    }
}
