/*
 * Pairs a physical modem Device with the node it is mapped to; PlcSyncService and the
 * configuration services read both members.
 */
using IModemClient = RalveRel.Enterprise.Common.Entities.IModemClient;
using INode = RalveRel.Enterprise.Common.Entities.INode;
using RenteDor.CLR.MT_PLC_SEM1;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    public sealed class PlcModemClient : IModemClient
    {
        public Device ConnectedDevice { set; get; }

        public INode MappedNode { set; get; }
    }

}
