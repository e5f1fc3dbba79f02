/*
 * Supplies coordinator defaults: NodePrototype's values with broadcasting turned on, cloned into a
 * new Coordinator named NewCoordinator.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Entities;
using RenteDor.CLR.MT_PLC_SEM1;

namespace RalveRel.Enterprise.Synchronization.Prototypes
{
    internal sealed class CoordinatorPrototype : NodePrototype<ICoordinator>
    {
        /// <summary>
        /// Id is not set, so it stays 0. ModemInfo comes from the base field ModemInformation,
        /// which is null unless it has been assigned.
        /// </summary>
        internal override ICoordinator Clone() => new Coordinator
        {
            Name = NameConstants.NewCoordinator,
            State = State,
            PreSharedKey = PreSharedKey,
            ModemInfo = ModemInformation,
            PortSettings = PortSettings,
            Address = Address,
            CheckTime = CheckTime,
            IsBroadcasting = IsBroadcasting
        };

        /// <summary>
        /// Overrides the base default of false.
        /// </summary>
        internal override bool IsBroadcasting => true;
    }
}
