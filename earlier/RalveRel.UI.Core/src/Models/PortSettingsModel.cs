/*
 * Serial port settings for a node as IPortSettings; the coordinator mapping profile reads them to
 * fill the string fields of CoordinatorInfo.
 */
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.UI.Core.Models
{
    public sealed class PortSettingsModel : IPortSettings
    {
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Handshake FlowControl { get; set; }
        public Parity ParityBit { get; set; }
        public StopBits StopBits { get; set; }
    }
}
