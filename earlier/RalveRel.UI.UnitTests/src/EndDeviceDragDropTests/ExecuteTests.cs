/*
 * Unit tests for EndDeviceMoveOperation.Execute. Each test takes the mocks from a DragDropFixture
 * but builds its own AutoMapper mapper from UiMappingProfile. It wraps the source and destination
 * view models into DragDropData and expects Execute to throw. A PastModemViewModel dropped onto
 * another PastModemViewModel must raise NullReferenceException, and a SwitchModemViewModel dropped
 * onto a CoordinatorPackageViewModel must raise ArgumentException.
 */
using AutoFixture;
using AutoMapper;
using System;
using System.ComponentModel.DataAnnotations;
using Xunit;
using RalveRel.UI.Core.Models;
using RalveRel.Enterprise.Interfaces;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.Enterprise;
using AutoFixture.Xunit2;
using RalveRel.UI.DragAndDrop;

namespace RalveRel.UI.UnitTests.EndDeviceDragDropTests
{
    public class ExecuteTests
    {
        [Fact]
        public void NullPastModem_ShouldThrowNullRefException()
        {
            // Arrange
            var fixture = new Fixtures.DragDropFixture();
            var networkRepo = fixture.NetworkRepoMock.Object;
            var serviceProvider = fixture.NodeAttributeServiceMock.Object;
            var moveOp = new EndDeviceMoveOperation(networkRepo, serviceProvider);
            // This mapper is configured from the same profile as the fixture's Mapper property.
            var mappingConfig = new MapperConfiguration(c =>
            {
                c.AddProfile<UiMappingProfile>();
            });

            var mapper = mappingConfig.CreateMapper();

            var netElement = new PastModemViewModel();
            // The destination is another PastModemViewModel, not a package, and both models keep
            // their default state.
            var destNetElement = new PastModemViewModel();
            var destViewModel = new DragDropSelection(destNetElement);
            var originViewModel = new DragDropSelection(netElement);
            var elemData = new DragDropData(netElement, destNetElement, originViewModel, destViewModel);

            // Act & Assert
            var assert = Assert.Throws<NullReferenceException>(()=> moveOp.Execute(elemData,mapper));
        }

        [Fact]
        public void InvalidArgument_ShouldThrowArgumentException()
        {
            // Arrange
            var fixture = new Fixtures.DragDropFixture();
            var networkRepo = fixture.NetworkRepoMock.Object;
            var serviceProvider = fixture.NodeAttributeServiceMock.Object;
            var moveOp = new EndDeviceMoveOperation(networkRepo, serviceProvider);
            var mappingConfig = new MapperConfiguration(c =>
            {
                c.AddProfile<UiMappingProfile>();
            });

            var mapper = mappingConfig.CreateMapper();
            var netElement = new SwitchModemViewModel();
            // Unlike the case above, the target here is a coordinator package, and the expected
            // failure changes to ArgumentException.
            var destNetElement = new CoordinatorPackageViewModel();
            var destViewModel = new DragDropSelection(destNetElement);
            var originViewModel = new DragDropSelection(netElement);
            var elemData = new DragDropData(netElement, destNetElement, originViewModel, destViewModel);

            // Act & Assert
            var assert = Assert.Throws<ArgumentException>(() => moveOp.Execute(elemData, mapper));

        }
        
    }
}
