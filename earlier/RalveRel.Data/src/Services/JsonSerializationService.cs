/*
 * Moves the repository's network to and from JSON text. LoadNetwork parses a JSON string, not a
 * path, and replaces the repository's Network with the result; SaveNetwork reads that same Network
 * and writes it to a file. Both use a StringEnumConverter so enums appear as names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RalveRel.Data.Constants;
using RalveRel.Data.Converters;
using RalveRel.Data.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using System.IO;

namespace RalveRel.Data.Services
{
    public sealed class JsonSerializationService : INetworkSerializationService
    {
        public void LoadNetwork(string content)
        {
            var options = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                Converters = { new StringEnumConverter() }
            };

            // The JsonNetwork attributes pick concrete classes for the coordinator, end devices,
            // modem info and port settings; JSON text of null yields a null network.
            var json = JsonConvert.DeserializeObject<JsonNetwork>(content, options);
            ServiceLocator.Get<INetworkRepository>().Network = json;
        }

        public void SaveNetwork(string filePath)
        {
            var options = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented,
                Converters = { new StringEnumConverter() }
            };

            // The null check comes before the file is opened, so a null network leaves an existing
            // file as it was.
            var network = ServiceLocator.Get<INetworkRepository>().Network;

            if (network is null)
            {
                throw new JsonSerializationException(ExceptionMessages.NetworkIsNull);
            }

            using (var writer = new StreamWriter(filePath))
            {
                var json = JsonConvert.SerializeObject(network, options);
                writer.WriteLine(json);
            }
        }
    }
}
