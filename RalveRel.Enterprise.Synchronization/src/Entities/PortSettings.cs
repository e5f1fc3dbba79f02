using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    /// <summary>
    /// Synchronization module representation of port settings.
    /// </summary>
    public sealed class PortSettings : IPortSettings
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the port baud rate.
        /// </summary>
        public int BaudRate { get; set; }

        /// <summary>
        /// Gets or sets the port data bits.
        /// </summary>
        public int DataBits { get; set; }

        /// <summary>
        /// Gets or sets the port flow control.
        /// </summary>
        public Handshake FlowControl { get; set; }

        /// <summary>
        /// Gets or sets the port parity bit.
        /// </summary>
        public Parity ParityBit { get; set; }

        /// <summary>
        /// Gets or sets the port stop bits.
        /// </summary>
        public StopBits StopBits { get; set; }

        #endregion

    }
}
