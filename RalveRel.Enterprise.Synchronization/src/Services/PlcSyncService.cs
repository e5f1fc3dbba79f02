/*
 * Keeps one current modem client and moves data between it and the network model. TryConnect opens
 * a port and replaces Client, and RegisterMappedNode or MapDeviceToNewEndDevice attach a node.
 * MapDeviceToNode reads the modem's auto-configuration and info into that node, and
 * MapNodeToDevice writes the node and the network PAN id to the modem. Client is null until
 * TryConnect, so members that use it directly need a prior connect, while IsConnected and
 * Disconnect tolerate a null client.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.Enterprise.Synchronization.Exceptions;
using RalveRel.Enterprise.Synchronization.Extensions;
using RalveRel.SharedKernel.Interfaces;
using System;
using SemDevice = RenteDor.CLR.MT_PLC_SEM1.Device;
using SemResult = RenteDor.CLR.GenericProtocol.Result;

namespace RalveRel.Enterprise.Synchronization.Services
{

    /// <summary>Service that encapsulates the important functionality for synchronization of <see cref="SemDevice"/>s.</summary>
    public sealed class PlcSyncService : ISyncService
    {
        /// <summary>Construct a <see cref="PlcSyncService"/> using given <see cref="INetworkRepository"/> and <see cref="INodeConfigurator"/>.</summary>
        /// <param name="networkRepository">The <see cref="INetworkRepository"/> to use to access <see cref="IModemClient.MappedNode"/>.</param>
        /// <param name="nodeConfigurator">The <see cref="INodeConfigurationService"/> to use.</param>
        /// <param name="nodePrototypeService">The <see cref="INodePrototypeService"/> to use.</param>
        public PlcSyncService(INetworkRepository networkRepository, INodeConfigurationService nodeConfigurator, INodePrototypeService nodePrototypeService)
        {
            _networkRepository = networkRepository;
            _nodeConfigurator = nodeConfigurator;
            _nodePrototypeService = nodePrototypeService;
        }
        /// <inheritdoc/>
        public IModemClient Client { get; set; }
        /// <inheritdoc/>
        public bool IsConnected => Client?.ConnectedDevice?.IsConnected ?? false;
        /// <inheritdoc/>
        public string CurrentPort { get; set; }
        /// <inheritdoc/>
        public void Disconnect()
        {
            // Does nothing without a connected device, so it can run before the first connect.
            if (IsConnected)
            {
                Client.ConnectedDevice.Disconnect();
            }
        }
        /// <inheritdoc/>
        public void MapDeviceToNewEndDevice(out IEndDevice endDevice)
        {
            // The new end device is stored in the repository before loading, so it stays there
            // even if the load below throws for a missing connection.
            endDevice = _nodePrototypeService.CloneEndDevicePrototype();
            _networkRepository.AddEndDevice(endDevice);
            Client.MappedNode = endDevice;

            MapDeviceToNode();
        }
        /// <inheritdoc/>
        public void MapDeviceToNode()
        {
            // Loading needs reads from the modem, so a lost connection fails early with a
            // ModemClientException.
            if (!IsConnected)
            {
                throw new ModemClientException(ExceptionMessages.DeviceNotConnected);
            }
            
            // On success the node takes the modem's port settings, info and check time and is
            // marked Online.
            _nodeConfigurator.Load(Client.MappedNode, GetNodeLoadPayload());
        }
        /// <inheritdoc/>
        public void MapNodeToDevice()
        {
            // There is no connection check here; a failing modem call throws ModemClientException
            // from DoActionWithDevice.
            _nodeConfigurator.Configure(Client, _networkRepository.Network.PanId);
        }
        /// <inheritdoc/>
        public ISyncService RegisterMappedNode(INode node)
        {
            // Returns this so that a call such as RegisterMappedNode(node).MapNodeToDevice() can
            // follow.
            Client.MappedNode = node;
            return this;
        }
        /// <inheritdoc/>
        public void SyncDeviceInformation()
        {
            // Silently skips when disconnected. Command mode is entered before the two info
            // queries, and each step throws on a non-Ok result.
            if (IsConnected)
            {
                Client.ConnectedDevice.DoActionWithDevice((d) => d.SetCommandMode(), ExceptionMessages.CommandMode);
                Client.ConnectedDevice.DoActionWithDevice((d) => d.GetInfo(), ExceptionMessages.GetInfo);
                Client.ConnectedDevice.DoActionWithDevice((d) => d.GetModemInfo(), ExceptionMessages.ModemInfo);
            }
        }
        /// <inheritdoc/>
        public bool TryConnect(string portName)
        {
            // Null and empty names both throw ArgumentNullException.
            if (string.IsNullOrEmpty(portName))
            {
                throw new ArgumentNullException(nameof(portName));
            }

            // Each call disconnects and replaces the client, dropping any mapped node of the
            // previous one.
            Disconnect();
            CurrentPort = portName;
            Client = new PlcModemClient()
            {
                ConnectedDevice = new SemDevice(new(portName))
            };

            Client.ConnectedDevice.Connect();
            // The result of Connect is not checked; the device's own flag decides the return
            // value.
            return IsConnected;
        }
        private AutoConfig GetAutoConfig()
        {
            var result = Client.ConnectedDevice.GetAutoConfiguration(out var data);
            // Checks the result here directly, because the configuration is needed from the out
            // parameter.
            if (result != SemResult.Ok)
            {
                throw new ModemClientException(ExceptionMessages.GetAutoConfiguration);
            }
            return data;
        }
        private NodeLoadPayload GetNodeLoadPayload()
        {
            var modemInfo = Client.ConnectedDevice.ExtractModemInfo();
            var autoConfig = GetAutoConfig();

            // The whole AutoConfig is passed so that Load can read ConnCheckTime from it, and its
            // port parameters are converted to PortSettings.
            return new NodeLoadPayload(autoConfig, modemInfo, autoConfig.PortParameters.ToPortSettings());
        }
        private readonly INetworkRepository _networkRepository;
        private readonly INodeConfigurationService _nodeConfigurator;
        private readonly INodePrototypeService _nodePrototypeService;
    }
}
