using RalveRel.Enterprise.Common.Enums;
using System;

namespace RalveRel.Enterprise.Common.Entities;

/// <summary>
/// A modem of the network, coordinator or end device.
/// </summary>
public interface INode
{
    UInt16? Address { get; set; }
    UInt16 CheckTime { get; set; }
    Int32 Id { get; set; }
    IModemInfo ModemInfo { get; set; }
    String Name { get; set; }
    IPortSettings PortSettings { get; set; }
    String PreSharedKey { get; set; }
    NodeState State { get; set; }
}
