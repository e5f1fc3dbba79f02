/*
 * Root object of a saved network file. Its converters make the coordinator read as JsonCoordinator
 * and every item of EndDevices read as JsonEndDevice.
 */
using Newtonsoft.Json;
using RalveRel.Enterprise.Common.Entities;
using System.Collections.Generic;

namespace RalveRel.Data.Entities
{
    internal sealed class JsonNetwork : INetwork
    {
        [JsonConverter(typeof(Converters.ConcreteConverter<JsonCoordinator>))] public ICoordinator? Coordinator { get; set; }
        public string Description { get; set; }
        [JsonProperty(ItemConverterType = typeof(Converters.ConcreteConverter<JsonEndDevice>))] public List<IEndDevice> EndDevices { get; set; }
        public ushort PanId { get; set; }
    }
}
