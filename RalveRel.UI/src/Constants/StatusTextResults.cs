/*
 * Five string constants for status results, each equal to its own member name.
 */
namespace RalveRel.UI.Constants
{
    internal static class StatusTextResults
    {
        public const string DeviceConfigured = "DeviceConfigured";
        public const string DeviceConnected = "DeviceConnected";
        public const string DeviceDisconnected = "DeviceDisconnected";
        public const string DeviceMapped = "DeviceMapped";
        public const string NodeCreatedAndMapped = "NodeCreatedAndMapped";
    }
}
