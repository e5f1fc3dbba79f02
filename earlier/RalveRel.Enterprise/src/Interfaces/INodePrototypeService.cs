/*
 * Declares producing coordinator and end-device instances, each through its own clone method.
 */
using RalveRel.Enterprise.Common.Entities;

namespace RalveRel.Enterprise.Interfaces
{
    public interface INodePrototypeService
    {
        ICoordinator CloneCoordinatorPrototype();
        IEndDevice CloneEndDevicePrototype();
    }
}
