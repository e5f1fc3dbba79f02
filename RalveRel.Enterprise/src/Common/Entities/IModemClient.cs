using RenteDor.CLR.MT_PLC_SEM1;

namespace RalveRel.Enterprise.Common.Entities;

/// <summary>
/// A connected modem and the node it is mapped to.
/// </summary>
public interface IModemClient
{
    Device ConnectedDevice { get; set; }
    INode MappedNode { get; set; }
}
