/*
 * Tests GetEndDevices. A single node with the end device modem name comes back as one entry with
 * the end device modem and SOP names. A network of count generated nodes yields count entries.
 */
using System.Linq;
using AutoFixture.Xunit2;
using RalveRel.Common.Extensions;
using RalveRel.UI.Core.UnitTests.Fixtures;
using Xunit;

namespace RalveRel.UI.Core.UnitTests.UserInterfacePopulatorServiceTests
{
    public sealed class GetEndDevicesTests : IClassFixture<UserInterfacePopulatorServiceFixture>
    {
        [Fact]
        public void EmptyEndDevices_ShouldReturnEmptyCollection_ModemName()
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithANode(b => b.WithModemName(Constants.ENDDEVICE_MODEM))
                .GetMock();

            var sut = new UserInterfacePopulatorServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            var result = sut.GetEndDevices();

            // Single() throws unless exactly one end device comes back, which also pins the count
            // at one.
            Assert.Equal(Constants.ENDDEVICE_MODEM, result.Single().ModemName);
        }

        [Fact]
        public void EmptyEndDevices_ShouldReturnEmptyCollection_EndDeviceInfo()
        {
            var networkMock = Utils
                .CreateNetworkMock()
                .WithANode(b => b.WithModemName(Constants.ENDDEVICE_MODEM))
                .GetMock();

            var sut = new UserInterfacePopulatorServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            var result = sut.GetEndDevices();

            // The SOP name is taken from ENDDEVICE_SOP even though only the modem name was set on
            // the node.
            Assert.Equal(Constants.ENDDEVICE_SOP, result.Single().SopName);
        }

        [Theory]
        [AutoData]
        public void CountCheck_EndDeviceInfo(int count)
        {
            // This network has no coordinator, only the count nodes from the range builder.
            var networkMock = Utils
                .CreateNetworkMock()
                .WithRangeOfNodes(count)
                .GetMock();

            var sut = new UserInterfacePopulatorServiceFixture()
                .SetupNetworkRepositoryWith(networkMock)
                .Sut;

            var result = sut.GetEndDevices();

            // Each of the count nodes comes back as one end device.
            Assert.Equal(count, result.Count());
        }
    }
}
