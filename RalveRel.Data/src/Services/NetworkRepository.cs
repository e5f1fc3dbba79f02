/*
 * Keeps one network in memory and edits it: it adds and removes nodes, swaps the coordinator and
 * end-device roles, and lowers node states from Joined to Joining when the nodes around them
 * change. Most members go through the Network property, which throws RepositoryException when no
 * network is set. IsNetworkEmpty, IsCoordinatorEmpty and DeleteNetwork read the field directly
 * instead.
 */
using AutoMapper;
using RalveRel.Data.Constants;
using RalveRel.Data.Entities;
using RalveRel.Data.Exceptions;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Constants;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalveRel.Data.Services
{
    public sealed class NetworkRepository : INetworkRepository
    {
        private readonly IMapper _mapper;

        private INetwork? _network;
        /// <summary>
        /// The setter accepts null, and after that every read throws until a network is set again.
        /// </summary>
        public INetwork? Network
        {
            get
            {
                if (_network == null)
                    throw new RepositoryException(ExceptionMessages.NetworkIsNull);
                else
                    return _network;
            }
            set => _network = value;
        }

        public NetworkRepository(IMapper mapper)
        {
            _mapper = mapper;
        }

        /// <summary>
        /// There is no duplicate-ID check, and the device is appended after the existing ones.
        /// </summary>
        public void AddEndDevice(IEndDevice newEndDevice)
        {
            if (newEndDevice is null)
                throw new ArgumentNullException(nameof(newEndDevice));

            if (Network.EndDevices == null)
                throw new NullReferenceException(nameof(Network.EndDevices));

            Network.EndDevices.Add(newEndDevice);
        }

        /// <summary>
        /// Order matters: the map and the state copy both read Network.Coordinator before
        /// DeleteCoordinator clears it. A Joined coordinator becomes a Joining end device.
        /// </summary>
        public void ChangeCoordinatorToEndDevice()
        {
            EndDevice changedCoordinator = _mapper.Map<EndDevice>(Network.Coordinator);
            ChangeStateAfterDragDrop(Network.Coordinator!, changedCoordinator);
            changedCoordinator.IsUnicasting = false;
            DeleteCoordinator();
            AddEndDevice(changedCoordinator);
        }

        /// <summary>
        /// Any existing coordinator is replaced, not moved to the end devices. The device is
        /// removed from EndDevices only after its state has been copied and it has been given the
        /// coordinator address with broadcasting on.
        /// </summary>
        public void ChangeEndDeviceToCoordinator(int endDeviceIdentifier)
        {
            if (!TryFindNode(n => n.Id == endDeviceIdentifier, out var node))
                throw new RepositoryException(ExceptionMessages.IdNotExist);

            IEndDevice selectedEndDevice = (IEndDevice)node!;
            Network.Coordinator = _mapper.Map<Coordinator>(selectedEndDevice);
            ChangeStateAfterDragDrop(selectedEndDevice, Network.Coordinator);
            Network.Coordinator.Address = NetworkConstants.CoordinatorAddress;
            Network.Coordinator.IsBroadcasting = true;
            Network.EndDevices!.Remove(selectedEndDevice);
        }

        public void DeleteCoordinator()
        {
            // Reads the field directly, so with no network this throws NullReferenceException
            // rather than RepositoryException.
            _network!.Coordinator = null;
        }

        public void DeleteNetwork()
        {
            _network = null;
        }

        /// <summary>
        /// Lists the coordinator first, then the end devices in list order, in a new list whose
        /// changes leave the repository's list as it is.
        /// </summary>
        public List<INode> GetAllNodes()
        {
            List<INode> nodes = new();

            if (!IsCoordinatorEmpty()) nodes.Add(Network.Coordinator!);
            Network.EndDevices?.ForEach(ed => nodes.Add(ed));

            return nodes;
        }

        /// <summary>
        /// Replaces any current network with one that has no coordinator and an empty end-device
        /// list.
        /// </summary>
        public void InitializeNewNetwork()
        {
            Network = new JsonNetwork()
            {
                EndDevices = new List<IEndDevice>()
            };
        }

        public bool IsCoordinatorEmpty()
        {
            return _network == null || _network.Coordinator == null;
        }

        /// <summary>
        /// Only end devices are searched, and only the first match is compared with id. Example: if
        /// devices with IDs 1 and 2 both match, id 1 gives false and id 2 gives true.
        /// </summary>
        public bool IsEndDevicePropertyCollision(Predicate<IEndDevice> predicate, int id)
        {
            List<IEndDevice> endDevices = Network.EndDevices!.FindAll(predicate);
            return endDevices.Any() && !(endDevices[0].Id == id);
        }

        public bool IsNetworkEmpty()
        {
            return _network == null;
        }

        /// <summary>
        /// Unknown id is ignored. Deleting the coordinator leaves peers untouched; deleting an end
        /// device sets a Joined coordinator and its Joined peers to Joining.
        /// </summary>
        public void RemoveNode(int id)
        {
            // Removing the coordinator returns here, so no node states change.
            if (Network.Coordinator?.Id == id)
            {
                DeleteCoordinator();
                return;
            }

            if (!TryFindNode(n => n.Id == id, out var node))
                return;

            // The coordinator case has already returned above, so any match here is an end device.
            Network.EndDevices!.Remove((IEndDevice)node!);

            // Example: a Joined coordinator becomes Joining, while any other state is kept.
            if (!IsCoordinatorEmpty())
                Network.Coordinator!.State = Network.Coordinator!.State == NodeState.Joined ? NodeState.Joining : Network.Coordinator!.State;

            ChangeStateOfPeersTo(id);
        }

        /// <summary>
        /// Tests the coordinator before the end devices, which are tested in list order, and the
        /// first match wins.
        /// </summary>
        public bool TryFindNode(Predicate<INode> predicate, out INode? node)
        {
            if (!IsCoordinatorEmpty() && predicate(Network.Coordinator!))
            {
                node = Network.Coordinator;
                return true;
            }

            foreach (IEndDevice endDevice in Network.EndDevices!)
            {
                if (predicate(endDevice))
                {
                    node = endDevice;
                    return true;
                }
            }

            node = null;
            return false;
        }

        #region Private Methods

        /// <summary>
        /// Example: Joined becomes Joining, and any other state is copied unchanged.
        /// </summary>
        private static void ChangeStateAfterDragDrop(INode previous, INode current)
        {
            if (previous is null)
                throw new ArgumentNullException(nameof(previous));

            if (current is null)
                throw new ArgumentNullException(nameof(current));

            current.State = previous.State == NodeState.Joined ? NodeState.Joining : previous.State;
        }

        /// <summary>
        /// Each pass rescans from the start and sets one Joined peer of id to Joining, so that peer
        /// no longer matches. The loop ends when no Joined peer is left.
        /// </summary>
        private void ChangeStateOfPeersTo(int id)
        {
            while (TryFindNode(n => n is IEndDevice ed && ed.PeerId == id && ed.State == NodeState.Joined, out var node))
                node!.State = NodeState.Joining;
        }

        #endregion
    }
}
