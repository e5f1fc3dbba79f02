/*
 * Builds a new end device from defaults: no address, unicasting off, no peer, empty key and state
 * Offline. Id, Name and Address are assigned afterwards by NodePrototypeService.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Enterprise.Synchronization.Prototypes
{
    internal sealed class EndDevicePrototype : NodePrototype<IEndDevice>
    {
        /// <summary>
        /// Overrides the base default of 0 with null until an address is assigned.
        /// </summary>
        internal override ushort? Address => null;
        internal bool IsUnicasting => false;
        internal int? PeerId { get; } = null;
        internal override IEndDevice Clone() =>
            new EndDevice()
            {
                Address = Address,
                CheckTime = CheckTime,
                IsUnicasting = IsUnicasting,
                ModemInfo = ModemInformation,
                PeerId = PeerId,
                PortSettings = PortSettings,
                PreSharedKey = PreSharedKey,
                State = State
            };
    }
}
