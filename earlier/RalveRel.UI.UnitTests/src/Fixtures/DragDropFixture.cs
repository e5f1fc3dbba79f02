/*
 * Bundles the test dependencies: an AutoMapper mapper built from UiMappingProfile, a fresh
 * AutoFixture instance, and Moq mocks of the network repository and node attribute service with no
 * setups, so their members return Moq's default values.
 */
using AutoFixture;
using AutoMapper;
using Moq;
using RalveRel.Enterprise;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Services;
using RalveRel.SharedKernel.Interfaces;

namespace RalveRel.UI.UnitTests.Fixtures
{
    public class DragDropFixture
    {
        public DragDropFixture()
        {
            var mappingConfig = new MapperConfiguration(c =>
            {
                c.AddProfile<UiMappingProfile>();
            });

            Mapper = mappingConfig.CreateMapper();
            // Each fixture owns a separate Fixture, so customizations stay local to the test that
            // made them.
            AutoFixture = new Fixture();
            NetworkRepoMock = new Mock<INetworkRepository>();
            NodeAttributeServiceMock = new Mock<INodeAttributeService>();
        }

        public IMapper Mapper { get; }
        public Fixture AutoFixture { get; }
        public Mock<INetworkRepository> NetworkRepoMock { get; }
        public Mock<INodeAttributeService> NodeAttributeServiceMock { get; }
    }
}
