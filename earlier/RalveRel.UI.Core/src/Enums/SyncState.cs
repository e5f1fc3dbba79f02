/*
 * Lists synchronization stages; explicit values fix each member's underlying integer.
 */
namespace RalveRel.UI.Core.Enums
{
    public enum SyncState
    {
        DeviceConfigured = 0,
        DeviceConnected = 1,
        DeviceDisconnected = 2,
        DeviceMapped = 3,
        NodeCreatedAndMapped = 4,
    }
}
