using RalveRel.Enterprise.Common.Entities;
using System;
using System.Collections.Generic;

namespace RalveRel.SharedKernel.Interfaces;

/// <summary>
/// Holds the network being planned and the rules for adding, removing and swapping its nodes.
/// </summary>
public interface INetworkRepository
{
    INetwork Network { get; set; }

    void AddEndDevice(IEndDevice newEndDevice);
    void ChangeCoordinatorToEndDevice();
    void ChangeEndDeviceToCoordinator(Int32 endDeviceIdentifier);
    void DeleteCoordinator();
    void DeleteNetwork();
    List<INode> GetAllNodes();
    void InitializeNewNetwork();
    Boolean IsCoordinatorEmpty();
    Boolean IsEndDevicePropertyCollision(Predicate<IEndDevice> predicate, Int32 id);
    Boolean IsNetworkEmpty();
    void RemoveNode(Int32 id);
    Boolean TryFindNode(Predicate<INode> predicate, out INode node);
}
