/*
 * Holds the single in-memory network and edits it in place. InitializeNewNetwork or a JSON load
 * must set Network before the other methods run, since they read Network without a null check;
 * IsNetworkEmpty is the one that tolerates null. Role changes rebuild a node as the other entity
 * type, copying shared fields and resetting State to Well.
 */
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Interfaces.ILogging;
using RalveRel.Enterprise.Interfaces.Service;
using RalveRel.SharedKernel.Interfaces;
using System;
using System.Collections.Generic;

namespace RalveRel.Data.Services
{
    public sealed class NetworkRepository : INetworkRepository
    {
        public INetwork Network { get; set; }

        public void AddEndDevice(IEndDevice newEndDevice)
        {
            // Needs EndDevices to be non-null, which InitializeNewNetwork ensures; duplicate ids
            // are not rejected here.
            Network.EndDevices.Add(newEndDevice);
        }

        public void ChangeCoordinatorToEndDevice()
        {
            var coordinator = Network.Coordinator;
            var endDevice = new EndDeviceEntity()
            {
                Address = coordinator.Address,
                CheckTime = coordinator.CheckTime,
                Id = coordinator.Id,
                IsUnicasting = true,
                ModemInfo = coordinator.ModemInfo,
                Name = coordinator.Name,
                PeerId = 0,
                PortSettings = coordinator.PortSettings,
                PreSharedKey = coordinator.PreSharedKey,
                State = NodeState.Well
            };
            Network.EndDevices.Add(endDevice);
            Network.Coordinator = null;
        }

        public void ChangeEndDeviceToCoordinator(int endDeviceIdentifier)
        {
            // Find returns null when no end device has this id, and the initializer then throws;
            // nothing is removed in that case.
            var endDevice = Network.EndDevices.Find(n => n.Id == endDeviceIdentifier);
            var coordinator = new CoordinatorEntity()
            {
                Address = endDevice.Address,
                CheckTime = endDevice.CheckTime,
                Id = endDevice.Id,
                ModemInfo = endDevice.ModemInfo,
                Name = endDevice.Name,
                PortSettings = endDevice.PortSettings,
                PreSharedKey = endDevice.PreSharedKey,
                State = NodeState.Well
            };
            Network.EndDevices.Remove(endDevice);
            // Any existing coordinator is replaced, not moved to the end device list.
            Network.Coordinator = coordinator;
        }

        public void DeleteCoordinator()
        {
            Network.Coordinator = null!;
        }

        /// <summary>
        /// Clears the contents and drops the Network object, so IsNetworkEmpty returns true
        /// afterwards.
        /// </summary>
        public void DeleteNetwork()
        {
            Network.EndDevices = null;
            Network.Coordinator = null;
            Network.Description = null!;
            Network.PanId = 0;
            Network = null;
        }

        public List<INode> GetAllNodes()
        {
            var nodes = new List<INode>();
            // The coordinator goes first and is added even when null, so the list can hold a null
            // entry that predicates will see.
            nodes.Add(Network.Coordinator);
            Network.EndDevices.ForEach(ed => nodes.Add(ed));
            return nodes;
        }

        public void InitializeNewNetwork()
        {
            var logger = ServiceLocator.Get<IApplicationLogService>();
            logger.LogInformation("Initializing repository");
            Network = new NetworkEntity();
            // Created so AddEndDevice and the other list operations have a list to work on.
            Network.EndDevices = new List<IEndDevice>();
        }

        public bool IsCoordinatorEmpty()
        {
            if (Network.Coordinator == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IsEndDevicePropertyCollision(Predicate<IEndDevice> predicate, int id)
        {
            // True only if some end device has this id and the predicate holds for the first one
            // found; for example id 3 with predicate ed => ed.Name == "A" checks device 3's name.
            if (Network.EndDevices.Exists(ed => ed.Id == id) == true && predicate(Network.EndDevices.Find(ed => ed.Id == id)) == true)
            {
                return true;
            }
            return false;
        }

        public bool IsNetworkEmpty()
        {
            if (Network == null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void RemoveNode(int id)
        {
            // Only end devices are removed, every one with a matching id; a coordinator with that
            // id stays.
            Network.EndDevices.RemoveAll(n => n.Id == id);
        }

        public bool TryFindNode(Predicate<INode> predicate, out INode node)
        {
            var allNodes = GetAllNodes();
            // The predicate runs over the coordinator first, so a coordinator match wins over an
            // end device with the same match.
            if (allNodes.Exists(n => predicate(n)))
            {
                node = allNodes.Find(n => predicate(n));
                return true;
            }

            node = null;
            return false;
        }
    }
}
