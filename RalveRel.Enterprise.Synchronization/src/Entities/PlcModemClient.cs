using RenteDor.CLR.MT_PLC_SEM1;
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Synchronization.Entities
{
    /// <summary> Represents a communicator which will hold a reference to connected <see cref="RenteDor.CLR.MT_PLC_SEM1.Device"/> and a mapped <see cref="INode"/>.</summary>
    public sealed class PlcModemClient : IModemClient
    {
        public Device ConnectedDevice { get; set; }
        public INode MappedNode { get; set; }
    }
}
