/*
 * Serializable form of an end device. It matches JsonCoordinator except that it stores
 * IsUnicasting and an optional PeerId. Modem and port settings are read as their Json* classes,
 * and State is stored by enum name.
 */
using Newtonsoft.Json;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;

namespace RalveRel.Data.Entities
{
    internal sealed class JsonEndDevice : IEndDevice
    {
        public ushort? Address { get; set; }
        public ushort CheckTime { get; set; }
        public int Id { get; set; }
        public bool IsUnicasting { get; set; }
        [JsonConverter(typeof(Converters.ConcreteConverter<JsonModemInfo>))] public IModemInfo? ModemInfo { get; set; }
        public string Name { get; set; }
        public int? PeerId { get; set; }
        [JsonConverter(typeof(Converters.ConcreteConverter<JsonPortSettings>))] public IPortSettings PortSettings { get; set; }
        public string PreSharedKey { get; set; }
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))] public NodeState State { get; set; }
    }
}
