using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Interfaces.Base;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Extensions;
using RalveRel.SharedKernel.Interfaces;
using System;
using System.Linq;
using SemDevice = RenteDor.CLR.MT_PLC_SEM1.Device;
using SemResult = RenteDor.CLR.GenericProtocol.Result;

namespace RalveRel.Enterprise.Synchronization.Services
{
    /// <summary>Service that provide access to Coordinator's <see cref="RenteDor.CLR.MT_PLC_SEM1.Device"/> configuration.</summary>
    public sealed class CoordinatorConfigurationService : ICoordinatorConfigurationService
    {
        /// <summary>Construct a <see cref="CoordinatorConfigurationService"/> using <see cref="INetworkRepository"/>.</summary>
        /// <param name="networkRepository">The <see cref="INetworkRepository"/> to use to access mapped <see cref="INode"/>s.</param>
        public CoordinatorConfigurationService(INetworkRepository networkRepository) => _networkRepository = networkRepository;

        /// <summary>Perform configuration of given <paramref name="modemClient"/> <see cref="SemDevice"/> based on associated information and given <paramref name="panId"/>.</summary>
        /// <inheritdoc/>
        /// <remarks>The configuration is 4 steps process:
        /// <list type="number">
        /// <item>the <see cref="SemDevice"/> is configured by <see cref="AutoConfigureDevice(SemDevice, ICoordinator, ushort)">auto-configuration</see>,</item>
        /// <item>the <see cref="SemDevice"/> receive <see cref="AddPreSharedKey(SemDevice, ICoordinator)">pre-shared key</see> of given <see cref="ICoordinator"/>,</item>
        /// <item>the <see cref="SemDevice"/> <see cref="RemoveAttachedDevices(SemDevice)">removes the stored device records</see>,</item>
        /// <item>the <see cref="SemDevice"/> <see cref="AddCoordDevices(SemDevice)">adds known <see cref="IEndDevice"/>s</see>.</item>
        /// </list></remarks>
        public void Configure(IModemClient modemClient, ushort panId)
        {
            // The cast throws InvalidCastException when the mapped node is not a coordinator;
            // callers route here by the node's declared device type.
            var coordinator = (ICoordinator)modemClient.MappedNode;

            // Order matters: auto-configuration first, then the key, then the stored device
            // records are cleared before the known end devices are added, so the coordinator ends
            // up holding exactly the current online list.
            AutoConfigureDevice(modemClient.ConnectedDevice, coordinator, panId)
            .AddPreSharedKey(modemClient.ConnectedDevice, coordinator)
            .RemoveAttachedDevices(modemClient.ConnectedDevice)
            .AddCoordDevices(modemClient.ConnectedDevice);
        }
        /// <summary>Loads a <paramref name="node"/> from the <paramref name="payload"/>.</summary>
        /// <inheritdoc/>
        /// <exception cref="ArgumentNullException">The exception that is thrown when the <paramref name="payload"/> is null.</exception>
        public void Load(INode node, NodeLoadPayload payload)
        {
            if (payload == null)
            {
                throw new ArgumentNullException(nameof(payload));
            }

            node.PortSettings = payload.Settings;
            node.ModemInfo = payload.ModemInformation;
            node.CheckTime = payload.Configuration.ConnCheckTime;
            node.State = Common.Enums.NodeState.Online;
        }
        private static AutoConfig BuildAutoConfig((ICoordinator coordinator, ushort panId) d)
        {
            // Each setting the coordinator needs is taken from the mapped node; only the peer
            // address depends on broadcasting.
            return new AutoConfig()
            {
                ConnCheckTime = d.coordinator.CheckTime,
                Enable = true,
                PanID = d.panId,
                PeerAddress = d.coordinator.IsBroadcasting
                    ? NetworkConstants.BroadcastingPeerAddress
                    : (ushort)0,
                PortParameters = d.coordinator.PortSettings.ToConnectionParameters(),
                Type = DeviceType.Coordinator
            };
        }
        /// <summary>
        /// Adds one record per online end device; offline devices are skipped, so they are absent
        /// after the preceding removal.
        /// </summary>
        private void AddCoordDevices(SemDevice device)
        {
            foreach (var endDevice in _networkRepository.Network.EndDevices)
            {
                if (endDevice.State == Common.Enums.NodeState.Online)
                {
                    // Any failure throws ModemClientException and stops the loop, leaving the
                    // coordinator with only the records added so far.
                    device.DoActionWithDevice((d, addr, serialNum, psk) => d.AddCoorodDevice(addr.Value, serialNum, psk),
                        endDevice.IsUnicasting ? endDevice.Address : NetworkConstants.BroadcastingPeerAddress,
                        endDevice.ModemInfo.SerialNumber.ToByteArray(16),
                        endDevice.PreSharedKey.ToByteArray(16),
                        ExceptionMessages.AddCoordDevice);
                }
            }
        }
        /// <summary>
        /// The key string is parsed as hex pairs, so "0A1B" becomes two bytes, 10 and 27.
        /// </summary>
        private CoordinatorConfigurationService AddPreSharedKey(SemDevice device, ICoordinator coordinator)
        {
            device.DoActionWithDevice((d, psk) => d.SetPSK(psk), coordinator.PreSharedKey.ToByteArray(16), ExceptionMessages.SetPSK);
            return this;
        }
        private CoordinatorConfigurationService AutoConfigureDevice(SemDevice device, ICoordinator coordinator, ushort panId)
        {
            device.DoActionWithDevice((d, cfg) => d.SetAutoConfiguration(cfg), BuildAutoConfig((coordinator, panId)), ExceptionMessages.AutoConfiguration);
            return this;
        }
        /// <summary>
        /// Clears every device record on the modem so the following additions do not duplicate
        /// existing ones.
        /// </summary>
        private CoordinatorConfigurationService RemoveAttachedDevices(SemDevice device)
        {
            device.DoActionWithDevice((d) => d.RemoveCoordDevices(), ExceptionMessages.RemoveCoordDevices);
            return this;
        }
        private readonly INetworkRepository _networkRepository;
    }
}
