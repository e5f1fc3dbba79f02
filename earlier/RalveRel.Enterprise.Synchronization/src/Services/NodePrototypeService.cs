/*
 * Creates default coordinator and end device nodes, each from a new prototype, so no default
 * objects are shared between calls.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Prototypes;

namespace RalveRel.Enterprise.Synchronization.Services
{
    public sealed class NodePrototypeService : INodePrototypeService
    {
        public ICoordinator CloneCoordinatorPrototype() => new CoordinatorPrototype().Clone();

        public IEndDevice CloneEndDevicePrototype() => new EndDevicePrototype().Clone();
    }
}
