/*
 * Holds the default values both prototypes copy into new nodes; subclasses override Address and
 * IsBroadcasting and supply Clone.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Enterprise.Synchronization.Prototypes
{
    internal abstract class NodePrototype<TNode> where TNode : INode
    {
        internal abstract TNode Clone();
        internal virtual ushort? Address => 0;
        internal ushort CheckTime { get; }
        internal virtual bool IsBroadcasting => false;
        internal IModemInfo ModemInformation = new ModemInfo();
        /// <summary>
        /// Each read creates a new PortSettings, so clones never share one instance.
        /// </summary>
        internal IPortSettings PortSettings =>
            new PortSettings();
        internal string PreSharedKey => string.Empty;
        internal NodeState State => NodeState.Offline;
    }
}
