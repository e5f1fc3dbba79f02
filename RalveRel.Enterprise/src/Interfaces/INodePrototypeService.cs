/*
 * Produces new coordinator and end device instances by cloning prototypes.
 */
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Interfaces;

public interface INodePrototypeService
{
    ICoordinator CloneCoordinatorPrototype();
    IEndDevice CloneEndDevicePrototype();
}
