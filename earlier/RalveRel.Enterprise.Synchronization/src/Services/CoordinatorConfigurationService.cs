/*
 * Configures a coordinator modem and loads end device records into it. Configure writes the node's
 * pre-shared key, then applies an auto-configuration built from the stored configuration string
 * and the given PAN id, then exits command mode. Each step throws a ModemOperationException on
 * failure, and the remaining steps do not run. Load writes one record for each device in the
 * payload into the coordinator's local memory.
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
    public sealed class CoordinatorConfigurationService : ICoordinatorConfigurationService
    {
        public void Configure(
            IModemClient modemClient,
            ushort panId
            )
        {
            // The cast throws InvalidCastException if the mapped node is not a coordinator.
            var coordinator = (ICoordinator)modemClient.MappedNode;

            var device = modemClient.ConnectedDevice;

            device.DoActionWithDevice(
                    (d, psk) => d.SetPSK(psk),
                    coordinator.PreSharedKey.ToByteArray(NetworkConstants.PreSharedKeySize),
                    ExceptionMessages.SetPSK
                    );

            device.DoActionWithDevice(
                    (d, cfg) => d.AutoConfig(cfg),
                    CreateAutoConfig(),
                    ExceptionMessages.AutoConfiguration
                    );

            device.DoActionWithDevice(
                    d => d.ExitCommandMode(),
                    ExceptionMessages.CommandMode
                    );

            // A local function that captures coordinator and panId. It runs while the second
            // call's arguments are being evaluated, which is after the key has been set. A null
            // ModemInfo throws at this point.
            AutoConfig CreateAutoConfig() => new AutoConfig(coordinator.ModemInfo.Configuration)
            {
                PanId = panId
            };
        }

        public void Load(
          INode node,
          NodeLoadPayload payload
          )
        {
            // The cast only checks that the node is a coordinator; its result is discarded.
            var _ = (ICoordinator)node;

            foreach (var endDevice in payload.Devices)
            {
                // Each device's address and its 16-byte serial and key arrays are passed in one
                // call. A failure throws and leaves the devices added earlier in place.
                payload.CoordinatorDevice.DoActionWithDevice(
                        (d, addr, serialNum, psk) => d.AddNewDeviceToLocalMemory(addr, serialNum, psk),
                        endDevice.Address,
                        endDevice.ModemInfo.SerialNumber.ToByteArray(NetworkConstants.SerialNumberSize),
                        endDevice.PreSharedKey.ToByteArray(NetworkConstants.PreSharedKeySize),
                        ExceptionMessages.AddCoordDevice
                        );
            }
        }
    }
}
