/*
 * Fixed message texts for failed modem operations, and default names given to newly cloned nodes.
 */
namespace RalveRel.Enterprise.Synchronization.Constants
{
    /// <summary>
    /// DoActionWithDevice takes one of these messages, appends the failing result code to it and
    /// throws a ModemOperationException.
    /// </summary>
    internal static class ExceptionMessages
    {
        internal const string ClientNotConnected = "The client is not connected to the modem.";

        internal const string NullClient = "Null client.";

        internal const string GetInfo = "The client could not get info.";

        internal const string ModemInfo = "The client could not get info about the modem.";

        internal const string AutoConfiguration = "The client could not be auto configured.";

        internal const string SetPSK = "The client could not set pre shared key.";

        internal const string GetAutoConfiguration = "The client could not get auto-configuration.";

        internal const string CommandMode = "The client could not set up command mode.";

        internal const string DeviceNotConnected = "The device is not connected.";

        internal const string RemoveCoordDevices = "The client could not remove devices records from the coordinator.";

        internal const string AddCoordDevice = "The client could not insert new device into coordinator's records.";
    }



    /// <summary>
    /// The prototypes' Clone methods assign these names; because of nameof, each value is the same
    /// text as its constant's own name.
    /// </summary>
    public static class NameConstants
    {
        public const string NewCoordinator = nameof(NewCoordinator);

        public const string NewEndDevice = nameof(NewEndDevice);
    }
}
