using System;
using System.Collections.Generic;

namespace RalveRel.Enterprise.Common.Entities;

/// <summary>
/// One coordinator, or none, and its end devices under one PAN id.
/// </summary>
public interface INetwork
{
    ICoordinator Coordinator { get; set; }
    String Description { get; set; }
    List<IEndDevice> EndDevices { get; set; }
    UInt16 PanId { get; set; }
}
