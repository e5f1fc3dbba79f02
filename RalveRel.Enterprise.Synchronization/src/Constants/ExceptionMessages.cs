/*
 * Fixed exception texts, one for each failed client operation; as internal constants they stay
 * inside this assembly.
 */
namespace RalveRel.Enterprise.Synchronization.Constants
{
    /// <summary>
    /// Contains exception messages.
    /// </summary>
    internal static class ExceptionMessages
    {
        internal const string AddCoordDevice = "The client could not insert new device into coordinator's records.";

        /// <summary>
        /// This is for failing to apply auto-configuration, as opposed to reading it
        /// (GetAutoConfiguration).
        /// </summary>
        internal const string AutoConfiguration = "The client could not be auto configured.";

        /// <summary>
        /// This covers the client-to-modem link; DeviceNotConnected covers a device instead.
        /// </summary>
        internal const string ClientNotConnected = "The client is not connected to the modem.";

        internal const string CommandMode = "The client could not set up command mode.";

        internal const string DeviceNotConnected = "The device is not connected.";

        internal const string GetAutoConfiguration = "The client could not get auto-configuration.";

        /// <summary>
        /// This is a general info request, while ModemInfo names the modem itself.
        /// </summary>
        internal const string GetInfo = "The client could not get info.";

        internal const string ModemInfo = "The client could not get info about the modem.";

        internal const string NullClient = "Null client.";

        /// <summary>
        /// Counterpart of AddCoordDevice, for removing records rather than inserting one.
        /// </summary>
        internal const string RemoveCoordDevices = "The client could not remove devices records from the coordinator.";

        internal const string SetPSK = "The client could not set pre shared key.";
    }
}
