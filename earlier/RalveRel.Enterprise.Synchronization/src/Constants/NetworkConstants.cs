/*
 * Fixed addresses, node-count limits and byte sizes used when building nodes and when writing keys
 * and serial numbers to modems.
 */
namespace RalveRel.Enterprise.Synchronization.Constants
{
    public static class NetworkConstants
    {
        public const int CoordinatorAddress = 0;

        /// <summary>
        /// EndDevicePrototype uses this value as the default PeerId.
        /// </summary>
        public const ushort BroadcastingPeerAddress = 32769;

        public const int MinNumberOfCoordinators = 0;

        public const int MaxNumberOfCoordinators = 1;

        public const ushort MinNumberOfEndDevices = 0;

        public const ushort MaxNumberOfEndDevices = 65535;

        /// <summary>
        /// ToByteArray pads or trims key strings to this many bytes.
        /// </summary>
        public const byte PreSharedKeySize = 16;

        public const byte SerialNumberSize = 16;
    }
}
