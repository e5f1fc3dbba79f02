/*
 * Holds configurators keyed by DeviceType and repeats the Configure and Load signatures of
 * INodeConfigurator.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;
using RalveRel.Enterprise.Interfaces.Base;
using System;
using System.Collections.Generic;

namespace RalveRel.Enterprise.Interfaces;

public interface INodeConfigurationService
{
    /// <summary>
    /// Allows at most one configurator per DeviceType, because dictionary keys are unique.
    /// </summary>
    IReadOnlyDictionary<DeviceType, INodeConfigurator> Configurators { get; }
    void Configure(IModemClient modemClient, UInt16 panId);
    void Load(INode node, NodeLoadPayload payload);
}
