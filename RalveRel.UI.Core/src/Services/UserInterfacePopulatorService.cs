/*
 * Supplies the lists that fill UI controls. Some are fixed, such as the baud rate and data bit
 * choices. Others are read from the repository's current network: the coordinator, the end devices
 * and the peer names. Nodes are converted to the caller's chosen type with AutoMapper into
 * ObservableCollections built at call time, so later repository changes don't appear in them.
 */
using AutoMapper;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using System;
using System.Collections.Generic;

namespace RalveRel.UI.Core.Services
{
    public sealed class UserInterfacePopulatorService : IUserInterfacePopulatorService
    {
        private readonly IMapper _mapper;
        private readonly INetworkRepository _networkRepository;
        /// <summary>
        /// These static lists are returned as they are, so every caller shares the same instances.
        /// </summary>
        private static readonly List<string> _baudRateValues = new()
                {
                    "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "28800", "38400", "56000", "57600", "115200", "230400", "460800", "921600"
                };
        private static readonly List<string> _dataBitsValues = new()
                {
                    "7", "8"
                };

        public UserInterfacePopulatorService(IMapper mapper, INetworkRepository networkRepository)
        {
            _mapper = mapper;
            _networkRepository = networkRepository;
        }

        public IEnumerable<string> GetBaudRateValues()
        {
            return _baudRateValues;
        }

        public IEnumerable<TResult> GetCoordinators<TResult>()
        {
            var result = new System.Collections.ObjectModel.ObservableCollection<TResult>();
            // With no coordinator the result is empty rather than holding a mapped null.
            if (_networkRepository.Network.Coordinator != null)
            {
                result.Add(_mapper.Map<TResult>(_networkRepository.Network.Coordinator));
            }
            return result;
        }

        public IEnumerable<string> GetDataBitsValues()
        {
            return _dataBitsValues;
        }

        /// <summary>
        /// The predicate picks the end devices to show. Each one is mapped in the order the network
        /// lists them.
        /// </summary>
        public IEnumerable<TResult> GetEndDevices<TResult>(System.Predicate<IEndDevice> predicate)
        {
            var result = new System.Collections.ObjectModel.ObservableCollection<TResult>();
            foreach (var endDevice in _networkRepository.Network.EndDevices)
            {
                if (predicate(endDevice)) result.Add(_mapper.Map<TResult>(endDevice));
            }
            return result;
        }

        /// <summary>
        /// The network is read only when enumeration starts. The coordinator's name comes first,
        /// and it is null when there is no coordinator. Each end device's name follows.
        /// </summary>
        public IEnumerable<string> GetPeerNames()
        {
            yield return _networkRepository.Network.Coordinator?.Name;
            foreach (var endDevice in _networkRepository.Network.EndDevices)
            {
                yield return endDevice.Name;
            }
        }
    }
}
