/*
 * Serializable form of serial port settings, used as the concrete type when JSON fills a node's
 * PortSettings. The handshake, parity and stop-bit enums are stored by name rather than as
 * numbers.
 */
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Data.Entities
{
    internal sealed class JsonPortSettings : IPortSettings
    {
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))] public Handshake FlowControl { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))] public Parity ParityBit { get; set; }
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))] public StopBits StopBits { get; set; }
    }
}
