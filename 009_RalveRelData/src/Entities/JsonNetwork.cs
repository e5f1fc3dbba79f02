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
        /// List of an interface type with no converter, so loading a file with end devices depends
        /// on how the serializer handles IEndDevice.
        /// </summary>
        public List<IEndDevice> EndDevices { get; set; }
        public ushort PanId { get; set; }
    }
}
