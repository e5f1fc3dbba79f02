/*
 * Base class of the node prototypes: holds default values that each subclass's Clone copies into a
 * new entity.
 */
using EntityCommon = RalveRel.Enterprise.Common.Entities;
using NodeState = RalveRel.Enterprise.Common.Enums.NodeState;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.Enterprise.Synchronization.Constants;
using RenteDor.CLR.MT_PLC_SEM1;

namespace RalveRel.Enterprise.Synchronization.Prototypes
{
    internal abstract class NodePrototype<TNode> where TNode : EntityCommon.INode
    {
        internal abstract TNode Clone();

        internal ushort CheckTime { get; } = 1;

        /// <summary>
        /// A public field, unlike the other members; it stays null unless set, in which case cloned
        /// nodes get a null ModemInfo.
        /// </summary>
        internal EntityCommon.IModemInfo ModemInformation;

        internal NodeState State { get; } = NodeState.RegisteredNew;

        internal string PreSharedKey { get; } = string.Empty;

        internal virtual bool IsBroadcasting { get; } = false;

        /// <summary>
        /// Each prototype instance creates its own PortSettings with every member at its default
        /// value; Clone passes that same object to the node.
        /// </summary>
        internal EntityCommon.IPortSettings PortSettings { get; } = new PortSettings();

        /// <summary>
        /// Virtual so that EndDevicePrototype can replace the coordinator address with null.
        /// </summary>
        internal virtual ushort? Address { get; } = NetworkConstants.CoordinatorAddress;

    }
}
