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
    /// <summary>Service that provide access to End device's <see cref="RenteDor.CLR.MT_PLC_SEM1.Device"/> configuration.</summary>
    public sealed class EndDeviceConfigurationService : IEndDeviceConfigurationService
    {
        /// <summary>Construct a <see cref="EndDeviceConfigurationService"/> using <see cref="INetworkRepository"/>.</summary>
        /// <param name="networkRepository">The <see cref="INetworkRepository"/> to use to access mapped <see cref="INode"/>s.</param>
        public EndDeviceConfigurationService(INetworkRepository networkRepository) => _networkRepository = networkRepository;

        /// <summary>Perform configuration of given <paramref name="modemClient"/> <see cref="SemDevice"/> based on associated information and given <paramref name="panId"/>.</summary>
        /// <inheritdoc/>
        /// <remarks>The configuration is 2 steps process:
        /// <list type="number">
        /// <item>the <see cref="SemDevice"/> is configured by <see cref="AutoConfigureEndDevice(SemDevice, IEndDevice, ushort)">auto-configuration</see>,</item>
        /// <item>the <see cref="SemDevice"/> receives <see cref="AddPreSharedKey(SemDevice, IEndDevice)">pre-shared key</see> of given <see cref="IEndDevice"/>,</item></list></remarks>
        public void Configure(IModemClient modemClient, ushort panId)
        {
            // The cast throws InvalidCastException when the mapped node is not an end device.
            var endDevice = (IEndDevice)modemClient.MappedNode;

            // The key is written only after auto-configuration succeeds; any failure throws and
            // skips the rest.
            AutoConfigureEndDevice(modemClient.ConnectedDevice, endDevice, panId)
            .AddPreSharedKey(modemClient.ConnectedDevice, endDevice);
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
            ((IEndDevice)node).IsUnicasting = false;
            node.State = Common.Enums.NodeState.Online;
        }
        private void AddPreSharedKey(SemDevice device, IEndDevice endDevice)
        {
            device.DoActionWithDevice((d, psk) => d.SetPSK(psk), endDevice.PreSharedKey.ToByteArray(16), ExceptionMessages.SetPSK);
        }
        private EndDeviceConfigurationService AutoConfigureEndDevice(SemDevice device, IEndDevice endDevice, ushort panId)
        {
            // Null is rejected here because the cast above lets a null mapped node through.
            if (endDevice == null)
            {
                throw new ArgumentNullException(nameof(endDevice));
            }

            // The lookup result is not checked; with no matching peer, peerNode stays null and the
            // fallback address below is used.
            _networkRepository.TryFindNode(n => n.Id == endDevice.PeerId, out var peerNode);

            device.DoActionWithDevice((d, cfg) => d.SetAutoConfiguration(cfg), new AutoConfig()
            {
                ConnCheckTime = endDevice.CheckTime,
                Enable = true,
                PanID = panId,
                PeerAddress = peerNode?.Address ?? NetworkConstants.BroadcastingPeerAddress,
                PortParameters = endDevice.PortSettings?.ToConnectionParameters() ?? new(),
                Type = DeviceType.EndDevice
            }, ExceptionMessages.AutoConfiguration);

            return this;
        }
        private readonly INetworkRepository _networkRepository;
    }
}
