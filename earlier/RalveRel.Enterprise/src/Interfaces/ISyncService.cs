/*
 * Declares a modem connection held by a settable client and port name, with mapping methods
 * between the device and nodes.
 */
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Interfaces
{
    public interface ISyncService
    {
        IModemClient Client { get; set; }
        string CurrentPort { get; set; }
        bool IsConnected { get; }

        void Disconnect();

        void MapDeviceToNode();

        void MapDeviceToNewEndDevice(out IEndDevice endDevice);

        void MapNodeToDevice();

        /// <summary>
        /// The ISyncService return type lets registrations be chained.
        /// </summary>
        ISyncService RegisterMappedNode(INode node);

        void SyncDeviceInformation();

        bool TryConnect(string portName);
    }
}
