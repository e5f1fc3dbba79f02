using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;
using RalveRel.Enterprise.Interfaces.Base;
using System.Collections.Generic;

namespace RalveRel.Enterprise.Interfaces
{
    /// <summary>
    /// Holds one configurator per device type, so coordinators and end devices can be configured
    /// and loaded differently.
    /// </summary>
    public interface INodeConfigurationService
    {
        IReadOnlyDictionary<DeviceType, INodeConfigurator> Configurators { get; }

        /// <summary>
        /// Configures PAN of node to newly generated one.
        /// </summary>
        /// <param name="modemClient">Client to use for configuration.</param>
        /// <param name="panId">Generated PAN.</param>
        void Configure(IModemClient modemClient, ushort panId);

        /// <summary>
        /// Fills the given node from the payload's configuration, modem information and port
        /// settings.
        /// </summary>
        void Load(INode node, NodeLoadPayload payload);
    }
}
