/*
 * A mutable class that implements INetwork and groups one coordinator with its end devices under a
 * PAN id and a description.
 */
using RalveRel.Enterprise.Common.Entities;
using System.Collections.Generic;

namespace RalveRel.UI.Core.Models
{
    public sealed class NetworkModel : INetwork
    {
        /// <summary>
        /// May be null. GetCoordinators then returns an empty collection, and GetPeerNames yields
        /// null as the first name.
        /// </summary>
        public ICoordinator Coordinator
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public List<IEndDevice> EndDevices
        {
            get;
            set;
        }

        public ushort PanId
        {
            get;
            set;
        }
    }
}
