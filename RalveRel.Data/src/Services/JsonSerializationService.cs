/*
 * Loads a network from JSON text into the repository and writes the repository's network to a JSON
 * file. Both directions pass through MapNetworkBetweenLayers, which uses the AutoMapper profiles
 * to convert the coordinator and each end device, with their modem and port settings, between the
 * Json* classes and the synchronization entities. Loading relies on the Json* converter attributes
 * to pick concrete types, while saving maps to those classes first and then serializes them.
 */
using AutoMapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RalveRel.Data.Entities;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using System.Collections.Generic;
using System.IO;

namespace RalveRel.Data.Services
{
    public sealed class JsonSerializationService : INetworkSerializationService
    {
        /// <summary>
        /// Shared by load and save, so property names are camelCase in both directions and a
        /// written file reads back under the same names.
        /// </summary>
        private static readonly DefaultContractResolver _contractResolver = new()
        {
            NamingStrategy = new CamelCaseNamingStrategy()
        };

        private readonly IMapper _mapper;
        private readonly INetworkRepository _networkRepository;

        public JsonSerializationService(IMapper mapper, INetworkRepository networkRepository)
        {
            _mapper = mapper;
            _networkRepository = networkRepository;
        }

        public void LoadNetwork(string content)
        {
            // With TypeNameHandling.None, concrete types come from the Json* classes and their
            // converters rather than from type names in the text.
            JsonNetwork network = JsonConvert.DeserializeObject<JsonNetwork>(content, new JsonSerializerSettings
            {
                ContractResolver = _contractResolver,
                TypeNameHandling = TypeNameHandling.None
            });
            // The deserialized JsonNetwork is rewritten in place, so the stored network is a
            // JsonNetwork whose nodes are Coordinator and EndDevice entities.
            _networkRepository.Network = MapNetworkBetweenLayers<Coordinator, EndDevice, ModemInfo, PortSettings>(network);
        }

        public void SaveNetwork(string filePath)
        {
            // A copy of the network is mapped to Json* nodes, so the repository keeps its own nodes.
            INetwork source = _networkRepository.Network;
            INetwork network = MapNetworkBetweenLayers<JsonCoordinator, JsonEndDevice, JsonModemInfo, JsonPortSettings>(new JsonNetwork
            {
                Coordinator = source.Coordinator,
                Description = source.Description,
                EndDevices = source.EndDevices,
                PanId = source.PanId
            });
            // TypeNameHandling.Objects adds a type name to each written object, and an existing
            // file is overwritten.
            File.WriteAllText(filePath, JsonConvert.SerializeObject(network, new JsonSerializerSettings
            {
                ContractResolver = _contractResolver,
                Formatting = Formatting.Indented,
                TypeNameHandling = TypeNameHandling.Objects
            }));
        }

        #region Private Methods

        /// <summary>
        /// Rebuilds the nodes as the given concrete types and returns the same network object,
        /// altered in place. A null coordinator stays null, and the end devices become a new list
        /// in the same order. EndDevices must not be null, because it is enumerated without a
        /// check.
        /// </summary>
        private INetwork MapNetworkBetweenLayers<TCoordinator, TEndDevice, TModemInfo, TPortSettings>(INetwork network)
            where TCoordinator : ICoordinator
            where TEndDevice : IEndDevice
            where TModemInfo : IModemInfo
            where TPortSettings : IPortSettings
        {

            TCoordinator? coordinator = default;
            if (network.Coordinator != null)
                coordinator = MapNodeBetweenLayers<TCoordinator, TModemInfo, TPortSettings>(network.Coordinator);

            network.Coordinator = coordinator;
            List<IEndDevice> endDevices = new();
            foreach (IEndDevice endDevice in network.EndDevices)
                endDevices.Add(MapNodeBetweenLayers<TEndDevice, TModemInfo, TPortSettings>(endDevice));

            network.EndDevices = endDevices;

            return network;
        }


        /// <summary>
        /// Maps the node first and then remaps its ModemInfo and PortSettings, so those members end
        /// up as TModemInfo and TPortSettings instances.
        /// </summary>
        private TNode MapNodeBetweenLayers<TNode, TModemInfo, TPortSettings>(INode node)
            where TNode : INode
            where TModemInfo : IModemInfo
            where TPortSettings : IPortSettings
        {
            TNode mappedNode = _mapper.Map<TNode>(node);
            mappedNode.ModemInfo = _mapper.Map<TModemInfo>(mappedNode.ModemInfo);
            mappedNode.PortSettings = _mapper.Map<TPortSettings>(mappedNode.PortSettings);

            return mappedNode;
        }

        #endregion
    }
}
