/*
 * Configures an end device modem: writes its pre-shared key, then applies an auto-configuration
 * with the given PAN id, throwing a ModemOperationException at the first step that fails. Unlike
 * the coordinator service, it does not exit command mode, and Load writes nothing.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.Enterprise.Synchronization.Extensions;
using RenteDor.CLR.MT_PLC_SEM1;

namespace RalveRel.Enterprise.Synchronization.Services
{
    public sealed class EndDeviceConfigurationService : IEndDeviceConfigurationService
    {
        public void Configure(
            IModemClient modemClient,
            ushort panId
            )
        {
            // The cast throws InvalidCastException if the mapped node is not an end device.
            var endDevice = (IEndDevice)modemClient.MappedNode;

            var device = modemClient.ConnectedDevice;

            device.DoActionWithDevice(
                    (d, psk) => d.SetPSK(psk),
                    endDevice.PreSharedKey.ToByteArray(NetworkConstants.PreSharedKeySize),
                    ExceptionMessages.SetPSK
                    );

            device.DoActionWithDevice(
                    (d, cfg) => d.AutoConfig(cfg),
                    CreateAutoConfig(),
                    ExceptionMessages.AutoConfiguration
                    );

            // Reads endDevice.ModemInfo.Configuration when the second call's arguments are built,
            // so a node with a null ModemInfo throws here, after the key has already been written.
            AutoConfig CreateAutoConfig() => new AutoConfig(endDevice.ModemInfo.Configuration)
            {
                PanId = panId
            };
        }

        public void Load(
          INode node,
          NodeLoadPayload payload
          )
        {
            // Only checks the node type through the cast.
            var _ = (IEndDevice)node;
        }
    }
}
