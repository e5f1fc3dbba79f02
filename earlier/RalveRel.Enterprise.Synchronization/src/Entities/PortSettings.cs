/*
 * A node's serial-line settings; the extension classes convert them to and from
 * ConnectionParameter when PlcSyncService opens a port.
 */
using IPortSettings = RalveRel.Enterprise.Common.Entities.IPortSettings;
using RenteDor.CLR.SerialProtocol;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    public sealed class PortSettings : IPortSettings
    {
        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public StopBits StopBits { get; set; }

        public Handshake FlowControl { get; set; }

        public Parity ParityBit { get; set; }
    }
}
