/*
 * Supplies end device defaults and clones them into a new EndDevice named NewEndDevice; the
 * address is set to null and unicasting is turned on.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Enterprise.Synchronization.Prototypes
{
    internal sealed class EndDevicePrototype : NodePrototype<IEndDevice>
    {
        /// <summary>
        /// Id is not set, so it stays 0. PortSettings is the prototype's own instance and is handed
        /// to the node as it is.
        /// </summary>
        internal override IEndDevice Clone() => new EndDevice
        {
            Name = NameConstants.NewEndDevice,
            State = State,
            PreSharedKey = PreSharedKey,
            ModemInfo = ModemInformation,
            PortSettings = PortSettings,
            Address = Address,
            CheckTime = CheckTime,
            IsUnicasting = IsUnicasting,
            PeerId = PeerId
        };

        /// <summary>
        /// Replaces the base default, CoordinatorAddress (0), so a new end device starts with no
        /// address.
        /// </summary>
        internal override ushort? Address => null;

        internal bool IsUnicasting { get; } = true;

        /// <summary>
        /// BroadcastingPeerAddress, 32769, widened to int? for PeerId.
        /// </summary>
        internal int? PeerId => NetworkConstants.BroadcastingPeerAddress;
    }
}
