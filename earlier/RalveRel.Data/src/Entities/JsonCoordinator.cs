/*
 * JSON form of the network coordinator. Its interface-typed members carry ConcreteConverter
 * attributes, so reading builds JsonModemInfo and JsonPortSettings objects, and State is stored as
 * its enum name rather than a number.
 */
using Newtonsoft.Json;
using RalveRel.Data.Converters;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using Newtonsoft.Json.Converters;

namespace RalveRel.Data.Entities
{
    internal sealed class JsonCoordinator : ICoordinator
    {
        /// <summary>
        /// Null when no address is set, and then serialized as JSON null.
        /// </summary>
        public ushort? Address { get; set; }
        public ushort CheckTime { get; set; }
        public int Id { get; set; }
        public bool IsBroadcasting { get; set; }

        [JsonConverter(typeof(ConcreteConverter<JsonModemInfo>))]
        public IModemInfo ModemInfo { get; set; }
        public string Name { get; set; }

        [JsonConverter(typeof(ConcreteConverter<JsonPortSettings>))]
        public IPortSettings PortSettings { get; set; }
        public string PreSharedKey { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public NodeState State { get; set; }
    }
}
