/*
 * Builds a new coordinator from default values: broadcasting on, address 0, empty key, check time
 * 0 and state Offline. Id and Name are left unset for NodePrototypeService to assign.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Enterprise.Synchronization.Prototypes
{
    internal sealed class CoordinatorPrototype : NodePrototype<ICoordinator>
    {
        internal override bool IsBroadcasting => true;
        internal override ICoordinator Clone() =>
            new Coordinator()
            {
                Address = Address,
                CheckTime = CheckTime,
                IsBroadcasting = IsBroadcasting,
                ModemInfo = ModemInformation,
                PortSettings = PortSettings,
                PreSharedKey = PreSharedKey,
                State = State
            };
    }
}
