/*
 * Creates new coordinators and end devices from prototypes and stamps each with the next Id and a
 * name derived from a fixed name root, both taken from the node attribute service. End devices
 * also take the next network address, while coordinators keep the prototype address 0.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Interfaces.Base;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Prototypes;

namespace RalveRel.Enterprise.Synchronization.Services
{
    /// <summary>  Service that provide means for getting new instance of <see cref="ICoordinator"/> and <see cref="IEndDevice"/>.</summary>
    public sealed class NodePrototypeService : INodePrototypeService
    {
        /// <summary>Construct a <see cref="NodePrototypeService"/> using <see cref="INodeAttributeService"/>.</summary>
        /// <param name="nodeAttributeService">The <see cref="INodeAttributeService"/> to use.</param>
        public NodePrototypeService(INodeAttributeService nodeAttributeService) => _nodeAttributeService = nodeAttributeService;
        /// <inheritdoc/>
        public ICoordinator CloneCoordinatorPrototype()
        {
            // A fresh prototype per call gives each clone its own ModemInfo instance.
            var cloned = new CoordinatorPrototype().Clone();
            AssignCommonAttributes(cloned, NameConstants.NewCoordinator);
            return cloned;
        }
        /// <inheritdoc/>
        public IEndDevice CloneEndDevicePrototype()
        {
            var cloned = new EndDevicePrototype().Clone();
            AssignCommonAttributes(cloned, NameConstants.NewEndDevice);
            // Replaces the null address that the end-device prototype sets.
            cloned.Address = _nodeAttributeService.NextAddressInNetwork();
            return cloned;
        }
        /// <summary>
        /// Shared by both clone methods; the node is updated in place.
        /// </summary>
        private void AssignCommonAttributes(INode node, string nameRoot)
        {
            node.Id = _nodeAttributeService.NextIdInNetwork();
            node.Name = _nodeAttributeService.NextNameInNetwork(nameRoot);
        }
        private readonly INodeAttributeService _nodeAttributeService;
    }
}
