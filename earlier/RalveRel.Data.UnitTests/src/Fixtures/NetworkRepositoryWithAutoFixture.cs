/*
 * Adds an AutoFixture instance to the repository fixture, created per fixture object, so each test
 * that builds its own fixture gets a fresh one.
 */
using AutoFixture;
using RalveRel.Data.NetworkRepository;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.Data.UnitTests.Fixtures
{
    public class NetworkRepositoryWithAutoFixture : NetworkRepositoryFixture
    {
        public Fixture AutoFixture { get; }

        public NetworkRepositoryWithAutoFixture()
        {
            AutoFixture = new Fixture();
        }
    }
}
