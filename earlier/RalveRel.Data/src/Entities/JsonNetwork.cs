using Newtonsoft.Json;
using RalveRel.Data.Converters;
using RalveRel.Enterprise.Common.Entities;
using System.Collections.Generic;

namespace RalveRel.Data.Entities
{
    /// <summary>
    /// Root of the saved file: one coordinator plus its end devices.
    /// </summary>
    internal sealed class JsonNetwork : INetwork
    {
        [JsonConverter(typeof(ConcreteConverter<JsonCoordinator>))]
        public ICoordinator Coordinator { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Each end device in the list is read as a JsonEndDevice.
        /// </summary>
        [JsonProperty(ItemConverterType = typeof(ConcreteConverter<JsonEndDevice>))]
        public List<IEndDevice> EndDevices { get; set; }
        public ushort PanId { get; set; }
    }
}
