/*
 * Declares two steps for node setup: Configure acts on a modem client with a panId value, and Load
 * applies a payload to a node.
 */
using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;
using System;

namespace RalveRel.Enterprise.Interfaces.Base;

public interface INodeConfigurator
{
    void Configure(IModemClient modemClient, UInt16 panId);

    void Load(INode node, NodeLoadPayload payload);
}
