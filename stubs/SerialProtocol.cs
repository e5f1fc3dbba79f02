// Stand-in for the modem maker's device library (RenteDor.CLR.SerialProtocol): the serial line
// settings that a modem is opened with and configured to.
namespace RenteDor.CLR.SerialProtocol
{
    public enum Handshake { None, XOnXOff, RequestToSend, RequestToSendXOnXOff }

    public enum Parity { None, Odd, Even, Mark, Space }

    public enum StopBits { None, One, Two, OnePointFive }

    /// <summary>A serial port's name and line settings; 9600 baud, 8N1 without handshake unless set.</summary>
    public sealed record ConnectionParameter
    {
        public ConnectionParameter() { }

        public ConnectionParameter(string portName) => PortName = portName;

        public string PortName { get; set; }
        public int BaudRate { get; set; } = 9600;
        public int DataBits { get; set; } = 8;
        public Handshake Handshake { get; set; }
        public Parity ParityBit { get; set; }
        public StopBits StopBits { get; set; } = StopBits.One;
    }
}
