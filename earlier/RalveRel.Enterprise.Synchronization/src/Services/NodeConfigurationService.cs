/*
 * Sends configure and load requests to the configurator registered for a node's device type. The
 * type comes from the NodeAttribute on the node's class, so a Coordinator goes to
 * CoordinatorConfigurationService and an EndDevice goes to EndDeviceConfigurationService.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Attributes;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Extensions;
using RalveRel.Enterprise.Synchronization.Services;
using System.Collections.Generic;
using Config = System.Collections.Generic.Dictionary<RenteDor.CLR.MT_PLC_SEM1.DeviceType, RalveRel.Enterprise.Interfaces.Base.INodeConfigurator>;
using NodeConfigurations = System.Collections.Generic.IReadOnlyDictionary<
    RenteDor.CLR.MT_PLC_SEM1.DeviceType,
    RalveRel.Enterprise.Interfaces.Base.INodeConfigurator
    >;
using RenteDor.CLR.MT_PLC_SEM1;

namespace RalveRel.Enterprise.Synchronization.Services
{
    public sealed class NodeConfigurationService : INodeConfigurationService
    {
        /// <summary>
        /// Built once for each service instance. A device type missing from this map makes the
        /// lookups below throw KeyNotFoundException.
        /// </summary>
        public NodeConfigurations Configurators { get; } = new Config
        {
            [DeviceType.NodeMT7188] = new CoordinatorConfigurationService(),
            [DeviceType.NodeMT7192] = new EndDeviceConfigurationService()
        };

        /// <summary>
        /// Dispatches on MappedNode, so the client must have a node registered first, as
        /// PlcSyncService.RegisterMappedNode does; an unregistered client throws here.
        /// </summary>
        public void Configure(
            IModemClient modemClient,
            ushort panId
          ) => Configurators[
              modemClient.MappedNode.GetDeviceType()
              ].Configure(
                  modemClient,
                  panId
                  ); 

        /// <summary>
        /// Load uses the node passed in, not a client's mapped node.
        /// </summary>
        public void Load(
          INode node,
          NodeLoadPayload payload
          ) => Configurators[node.GetDeviceType()].Load(
                      node,
                      payload
                      );
    }
}
