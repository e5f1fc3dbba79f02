/*
 * Routes node work to the coordinator or end-device configuration service, chosen by the device
 * type read from the node's Node attribute. Configure writes a mapped node to its connected modem,
 * and Load fills a node from data read from a modem. A device type missing from Configurators
 * makes the lookup throw KeyNotFoundException.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Interfaces.Base;
using RalveRel.Enterprise.Synchronization.Extensions;
using System;
using System.Collections.Generic;

namespace RalveRel.Enterprise.Synchronization.Services
{
    /// <summary> Service that provide access to <see cref="RenteDor.CLR.MT_PLC_SEM1.Device"/> configuration.</summary>
    public sealed class NodeConfigurationService : INodeConfigurationService
    {
        /// <summary>Construct a <see cref="NodeConfigurationService"/> using <see cref="ICoordinatorConfigurationService"/> and <see cref="IEndDeviceConfigurationService"/>.</summary>
        /// <param name="coordinatorConfigurator">The <see cref="ICoordinatorConfigurationService"/> to work with <see cref="ICoordinator"/>.</param>
        /// <param name="endDeviceConfigurator">The <see cref="IEndDeviceConfigurationService"/> to work with <see cref="IEndDevice"/>.</param>
        public NodeConfigurationService(ICoordinatorConfigurationService coordinatorConfigurator, IEndDeviceConfigurationService endDeviceConfigurator)
        {
            _coordinatorConfigurator = coordinatorConfigurator;
            _endDeviceConfigurator = endDeviceConfigurator;
        }
        /// <inheritdoc/>
        public void Configure(IModemClient modemClient, ushort panId)
        {
            // Checked before MappedNode is read, which would otherwise throw
            // NullReferenceException.
            if (modemClient is null)
            {
                throw new ArgumentNullException(nameof(modemClient));
            }

            // MappedNode must already be set, for example by RegisterMappedNode; if it is null,
            // GetDeviceType throws ArgumentNullException.
            var deviceType = modemClient.MappedNode.GetDeviceType();
            Configurators[deviceType].Configure(modemClient, panId);
        }
        /// <inheritdoc/>
        public void Load(INode node, NodeLoadPayload payload)
        {
            if (node is null)
            {
                throw new ArgumentNullException(nameof(node));
            }

            var deviceType = node.GetDeviceType();
            // A null payload is rejected by the target service, not here.
            Configurators[deviceType].Load(node, payload);
        }
        /// <summary>
        /// Builds a new dictionary on each read, holding one entry per supported device type.
        /// </summary>
        public IReadOnlyDictionary<DeviceType, INodeConfigurator> Configurators =>
            new Dictionary<DeviceType, INodeConfigurator>()
                {
                    { DeviceType.Coordinator, _coordinatorConfigurator },
                    { DeviceType.EndDevice, _endDeviceConfigurator }
                };
        private readonly ICoordinatorConfigurationService _coordinatorConfigurator;
        private readonly IEndDeviceConfigurationService _endDeviceConfigurator;
    }
}
