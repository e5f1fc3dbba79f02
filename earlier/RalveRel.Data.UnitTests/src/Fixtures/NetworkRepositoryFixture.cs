/*
 * Holds the network repository the repository tests act on, typed as INetworkRepository.
 */
using RalveRel.Data.NetworkRepository;
using RalveRel.Data.UnitTests.DataTheories;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.Data.UnitTests.Fixtures
{
    public class NetworkRepositoryFixture
    {
        public INetworkRepository NetworkRepository { get; }
    }
}
