/*
 * Manages one modem client: opens and closes its serial connection, maps between the connected
 * device and a node, and copies the modem's identity into the node. Client must be set, and a node
 * registered with RegisterMappedNode, before any connecting, mapping or syncing, because those
 * read both MappedNode and ConnectedDevice. The last connection parameters are kept so that
 * CurrentPort reports the port in use.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Helpers;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Extensions;
using RenteDor.CLR.GenericProtocol;
using RenteDor.CLR.MT_PLC_SEM1;
using System;
using ConnectionParameter = RenteDor.CLR.SerialProtocol.ConnectionParameter;
using RenteDor.CLR.SerialProtocol;

namespace RalveRel.Enterprise.Synchronization.Services
{
    public sealed class PlcSyncService : ISyncService
    {
        private IModemClient _client;

        private ConnectionParameter _parameters;

        public IModemClient Client
        {
            set => _client = value;
            get => _client;
        }


        /// <summary>
        /// Returns false, rather than throwing, when no client or device is set.
        /// </summary>
        public bool IsConnected => _client?.ConnectedDevice?.IsConnected ?? false;

        public string CurrentPort
        {
            get => _parameters?.PortName;
            // Setting the port connects to it and discards the success flag; read IsConnected
            // afterwards to check the result.
            set => TryConnect(value);
        }


        /// <summary>
        /// Throws if no client is set, unlike IsConnected.
        /// </summary>
        public void Disconnect() => _client.ConnectedDevice.Disconnect();

        public bool TryConnect(
                string portName
                )
        {
            // Any exception, including a null client or node, is turned into false.
            try
            {
                // Closes an open connection before reconnecting with the new parameters.
                if (_client.ConnectedDevice.IsConnected)
                    _client.ConnectedDevice.Disconnect();

                // _parameters is replaced before the connect attempt, so CurrentPort shows the
                // requested port even if the connection fails.
                _parameters = _client.MappedNode.PortSettings.ToConnectionParameters();
                // The port name is not part of PortSettings, so it is set on the converted
                // parameters.
                _parameters.PortName = portName;

                _client.ConnectedDevice.Connection.Connect(
                        _parameters
                        );

                // Returns the device's reported state after Connect, not just the fact that no
                // exception occurred.
                return IsConnected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void MapNodeToDevice() => _client.ConnectedDevice.MapNodeToDevice(
                                                    _client.MappedNode
                                                    );

        public void MapDeviceToNode() => _client.ConnectedDevice.MapDeviceToNode(
                                                    unchecked((ushort)_client.MappedNode.Id)
                                                    );

        public void MapDeviceToNewEndDevice(
                    out IEndDevice endDevice
                    )
        {

            // The cast throws InvalidCastException if the device returns a node that is not an end
            // device.
            endDevice = (IEndDevice)_client.ConnectedDevice.MapDeviceToNewNode();

        }

        public ISyncService RegisterMappedNode(
                                 INode node
                                 )
        {
            // Replaces any previously mapped node; later calls to Configure and the sync methods
            // use this node.
            _client.MappedNode = node;

            // Returns this so that calls can be chained.
            return this;
        }

        public void SyncDeviceInformation()
        {
            var device = _client.ConnectedDevice;

            device.DoActionWithDevice(
                    d => d.GetInfo(),
                    ExceptionMessages.GetInfo
                    );

            device.DoActionWithDevice(
                    d => d.GetModemInfo(),
                    ExceptionMessages.ModemInfo
                    );

            device.DoActionWithDevice(
                    d => d.GetAutoConfig(),
                    ExceptionMessages.GetAutoConfiguration
                    );

            // Runs only after all three reads have succeeded; if any read throws, the node's
            // ModemInfo is left unchanged.
            _client.MappedNode.ModemInfo = device.ExtractModemInfo();
        }

    }
}
