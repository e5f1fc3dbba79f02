/*
 * A mutable class that implements IPortSettings. The UI offers BaudRate and DataBits as choices
 * from UserInterfacePopulatorService's fixed lists, which run from 300 to 921600 baud and allow 7
 * or 8 data bits. The other three properties are typed by enums.
 */
using RalveRel.Enterprise.Common.Entities;
using RenteDor.CLR.SerialProtocol;

namespace RalveRel.UI.Core.Models
{
    /// <summary>
    /// Serial port parameters for one node, using enums from RenteDor.CLR.SerialProtocol.
    /// </summary>
    public sealed class PortSettingsModel : IPortSettings
    {
        public int BaudRate
        {
            get;
            set;
        }

        public int DataBits
        {
            get;
            set;
        }

        public Handshake FlowControl
        {
            get;
            set;
        }

        public Parity ParityBit
        {
            get;
            set;
        }

        public StopBits StopBits
        {
            get;
            set;
        }
    }
}
