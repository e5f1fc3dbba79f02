/*
 * Lists the sync states a device or node can reach.
 */
#nullable disable

namespace RalveRel.UI.Core.Enums
{
    public enum SyncState
    {
        DeviceConfigured,
        DeviceConnected,
        DeviceDisconnected,
        DeviceMapped,
        NodeCreatedAndMapped
    }
}
