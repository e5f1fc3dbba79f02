/*
 * Checks that the populator service turns the network's end devices into display objects of the
 * requested type. Each test stubs Network.EndDevices on the repository mock from the shared class
 * fixture, then calls GetEndDevices with a target type and a filter predicate. Every filter passed
 * here accepts all devices, so the tests cover empty input and one output per input, not the
 * filtering itself.
 */
using System;
using System.Collections.Generic;
using AutoFixture;
using AutoFixture.Xunit2;
using FluentAssertions;
using Moq;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Synchronization.Entities;
using RalveRel.UI.Core.Dto;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.UserInterfacePopulatorServiceTests
{
    public sealed class GetEndDevicesTests : IClassFixture<UserInterfacePopulatorServiceFixture>
    {
        private readonly AutoFixture.Fixture _fixture;

        private readonly Mock<SharedKernel.Interfaces.INetworkRepository> _networkRepo;
        
        private readonly IUserInterfacePopulatorService _sut;
        
        
        public GetEndDevicesTests(UserInterfacePopulatorServiceFixture fixture)
        {
            _fixture = fixture.AutoFixture;
            _networkRepo = fixture.NetworkRepoMock;
            _sut = fixture.Sut;
        }

        
        [Fact]
        public void EmptyEndDevices_ShouldReturnEmptyCollection_EndDeviceInfo()
        {
            // An empty device list must give an empty result, checked for both EndDeviceInfo and
            // ModemName.
            _networkRepo.Setup(n => n.Network.EndDevices)
                .Returns(new List<IEndDevice>());

            var collection = _sut.GetEndDevices<EndDeviceInfo>(_=> true);

            collection.Should()
                .BeEmpty();
        }
        
        [Fact]
        public void EmptyEndDevices_ShouldReturnEmptyCollection_ModemName()
        {
            _networkRepo.Setup(n => n.Network.EndDevices)
                .Returns(new List<IEndDevice>());

            var collection = _sut.GetEndDevices<ModemName>(_=> true);

            collection.Should()
                .BeEmpty();
        }

        [Theory]
        [AutoData]
        public void CountCheck_EndDeviceInfo(int count)
        {
            List<IEndDevice> endDevices = new();

            // Generated devices are copied into a list of IEndDevice to match the type of the
            // stubbed property.
            foreach (EndDevice endDevice in _fixture.CreateMany<EndDevice>(count))
            {
                endDevices.Add(endDevice);
            }

            _networkRepo.Setup(n => n.Network.EndDevices)
                .Returns(endDevices);

            IEnumerable<EndDeviceInfo> endDeviceInfos = _sut.GetEndDevices<EndDeviceInfo>(_=> true);

            // Since the predicate accepts every device, the output count must equal the number of
            // devices generated.
            endDeviceInfos.Should()
                .HaveCount(endDevices.Count);
        }
        
    }
}
