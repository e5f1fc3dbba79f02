/*
 * Network-wide numeric limits and fixed addresses: the coordinator sits at address 0 and at most
 * one coordinator is allowed, while pre-shared keys and serial numbers each have a fixed size of
 * 16.
 */
namespace RalveRel.Enterprise.Synchronization.Constants
{
    /// <summary>
    /// Contains constant variables used for defining network-related parameters.
    /// </summary>
    public static class NetworkConstants
    {
        #region Public constants

        public const int CoordinatorAddress = 0;

        public const ushort BroadcastingPeerAddress = 0x8001;

        public const int MinNumberOfCoordinators = 0;

        public const int MaxNumberOfCoordinators = 1;

        public const ushort MinNumberOfEndDevices = 0;

        /// <summary>
        /// 0xFFFF is 65535, the largest ushort value.
        /// </summary>
        public const ushort MaxNumberOfEndDevices = 0xFFFF;

        public const byte PreSharedKeySize = 16;

        public const byte SerialNumberSize = 16;

        #endregion
    }
}
