/*
 * Serial port settings in JSON form: baud rate and data bits stay numbers, while flow control,
 * parity and stop bits are written and read as their enum member names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RenteDor.CLR.SerialProtocol;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Data.Entities
{
    internal sealed class JsonPortSettings : IPortSettings
    {
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public Handshake FlowControl { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public Parity ParityBit { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public StopBits StopBits { get; set; }
    }
}
