/*
 * JSON form of an end device, shaped like the coordinator but with IsUnicasting and PeerId in
 * place of IsBroadcasting. Interface-typed members are read as JsonModemInfo and JsonPortSettings,
 * and State is written as its enum name.
 */
using Newtonsoft.Json;
using RalveRel.Data.Converters;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using Newtonsoft.Json.Converters;

namespace RalveRel.Data.Entities
{
    internal sealed class JsonEndDevice : IEndDevice
    {
        public ushort? Address { get; set; }
        public ushort CheckTime { get; set; }
        public int Id { get; set; }
        public bool IsUnicasting { get; set; }
        [JsonConverter(typeof(ConcreteConverter<JsonModemInfo>))]
        public IModemInfo ModemInfo { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable, so a missing or null peer reads back as null.
        /// </summary>
        public int? PeerId { get; set; }

        [JsonConverter(typeof(ConcreteConverter<JsonPortSettings>))]
        public IPortSettings PortSettings { get; set; }
        public string PreSharedKey { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public NodeState State { get; set; }
    }
}
