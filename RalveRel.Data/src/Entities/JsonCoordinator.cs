/*
 * Serializable form of a coordinator node. The converter attributes make JSON reading build
 * JsonModemInfo and JsonPortSettings for the interface-typed members, and State is stored as its
 * enum name rather than a number. JsonSerializationService maps repository coordinators to and
 * from this class through AutoMapper.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using Newtonsoft.Json;
using RenteDor.CLR.SerialProtocol;
using RalveRel.Data.Converters;

namespace RalveRel.Data.Entities
{
    internal sealed class JsonCoordinator : ICoordinator
    {
        public ushort? Address { get; set; }
        public ushort CheckTime { get; set; }
        public int Id { get; set; }
        public bool IsBroadcasting { get; set; }
        [JsonConverter(typeof(Converters.ConcreteConverter<JsonModemInfo>))] public IModemInfo? ModemInfo { get; set; }
        public string Name { get; set; }
        [JsonConverter(typeof(Converters.ConcreteConverter<JsonPortSettings>))] public IPortSettings PortSettings { get; set; }
        public string PreSharedKey { get; set; }
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))] public NodeState State { get; set; }
    }
}
