/*
 * Declares two operations: Configure, given a modem client and a PAN id, and Load, given a node
 * and a NodeLoadPayload.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Dto;

namespace RalveRel.Enterprise.Interfaces.Base
{
    public interface INodeConfigurator
    {
        void Configure(IModemClient modemClient, ushort panId);
        void Load(INode node, NodeLoadPayload payload);
    }
}
