namespace RalveRel.Enterprise.Synchronization.Constants
{
    /// <summary>
    /// Contains constant variables used for naming purposes.
    /// </summary>
    public static class NameConstants
    {
        #region Public constants

        /// <summary>
        /// Represents a new Coordintor.
        /// </summary>
        public const string NewCoordinator = "NewCoordinator";

        /// <summary>
        /// Represents a new EndDevice.
        /// </summary>
        public const string NewEndDevice = "NewEndDevice";

        #endregion
    }
}
