using AutoFixture;
using AutoFixture.Kernel;
using AutoMapper;
using Moq;
using RalveRel.Data.MappingProfiles;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.SharedKernel.Interfaces;
using System.Collections.Generic;

namespace RalveRel.UI.UnitTests.Fixtures
{
    /// <summary>
    /// Shared by every test in a class that takes it as a class fixture, so the repository and
    /// attribute service mocks are the same between tests of that class, which reset them.
    /// </summary>
    public class DragDropFixture
    {
        public IMapper Mapper { get; }
        public Fixture AutoFixture { get; }
        public Mock<INetworkRepository> NetworkRepoMock { get; }
        public Mock<INodeAttributeService> NodeAttributeServiceMock { get; }

        public DragDropFixture()
        {
            AutoFixture = new Fixture();
            // AutoFixture cannot build interfaces, so each interface used by generated objects is
            // redirected to a concrete type.
            AutoFixture.Customizations.Add(new TypeRelay(typeof(ICoordinator), typeof(Coordinator)));
            AutoFixture.Customizations.Add(new TypeRelay(typeof(IModemInfo), typeof(ModemInfo)));
            AutoFixture.Customizations.Add(new TypeRelay(typeof(IPortSettings), typeof(PortSettings)));

            // Only the two mapping profiles that convert between coordinators and end devices are
            // loaded, which the callbacks in the coordinator tests rely on.
            var config = new MapperConfiguration(cfg => cfg.AddProfiles(new List<Profile>
            {
                new CoordinatorEntityToEndDeviceProfile(),
                new EndDeviceEntityToCoordinatorProfile()
            }));

            Mapper = config.CreateMapper();
            NetworkRepoMock = new Mock<INetworkRepository>();
            NodeAttributeServiceMock = new Mock<INodeAttributeService>();
        }
    }
}
