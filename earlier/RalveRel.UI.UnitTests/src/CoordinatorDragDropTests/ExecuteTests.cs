/*
 * Unit tests for CoordinatorMoveOperation.Execute. Each test builds a fresh DragDropFixture and
 * passes the objects of its two mocks to the move operation. It wraps the source and destination
 * view models in DragDropSelection objects and one DragDropData, then calls Execute with the
 * fixture's AutoMapper mapper. The tests cover four outcomes: a name clash throws
 * ArgumentException and records the element's DefaultName in DuplicatedNameFound, and a drop onto
 * a package holding an addressed coordinator sets NextAddress one higher. A PastModemViewModel
 * source throws NullReferenceException, and a SwitchModemViewModel source throws
 * ArgumentException.
 */
using AutoFixture;
using AutoFixture.Xunit2;
using RalveRel.Enterprise;
using RalveRel.Enterprise.Interfaces;
using RalveRel.Enterprise.Models;
using RalveRel.SharedKernel.Interfaces;
using RalveRel.UI.Core.Models;
using RalveRel.UI.DragAndDrop;
using System;
using Xunit;

namespace RalveRel.UI.UnitTests.CoordinatorDragDropTests
{
    /// <summary>
    /// Although the class declares IClassFixture, every test constructs its own DragDropFixture, so
    /// AutoFixture customizations made in one test do not carry into another.
    /// </summary>
    public class ExecuteTests : IClassFixture<Fixtures.DragDropFixture>
    {
        [Theory]
        [AutoData]
        public void NameCollision_ShouldSetNewName(string name)
        {
            // Arrange
            var fixture = new Fixtures.DragDropFixture();
            // Every Coordinator and CoordinatorViewModel this AutoFixture instance creates gets
            // the same generated name, which sets up the clash the test expects.
            fixture.AutoFixture.Customize<Coordinator>(c => c
                .With(ec => ec.Name, name));

            fixture.AutoFixture.Customize<CoordinatorViewModel>(c => c
                .With(ec => ec.Name, name));

            var networkRepo = fixture.NetworkRepoMock.Object;
            var serviceProvider = fixture.NodeAttributeServiceMock.Object;
            var moveOp = new CoordinatorMoveOperation(networkRepo, serviceProvider);

            var netElement = fixture.AutoFixture.Create<CoordinatorViewModel>();
            // DefaultName is read before Execute runs; the test expects Execute to store exactly
            // this value in DuplicatedNameFound.
            var newName = netElement.DefaultName;
            var destNetElement = new CoordinatorPackageViewModel();
            var destViewModel = new DragDropSelection(destNetElement);
            var originViewModel = new DragDropSelection(netElement);
            var elemData = new DragDropData(netElement, destNetElement, originViewModel, destViewModel);

            // Act & Assert
            var assert = Assert.Throws<ArgumentException>(() => moveOp.Execute(elemData, fixture.Mapper));
            Assert.Equal(newName, elemData.DuplicatedNameFound);
        }

        [Theory]
        [AutoData]
        public void ShouldSetNextAddress(ushort address)
        {
            // Arrange
            var fixture = new Fixtures.DragDropFixture();
            var networkRepo = fixture.NetworkRepoMock.Object;
            var serviceProvider = fixture.NodeAttributeServiceMock.Object;
            var moveOp = new CoordinatorMoveOperation(networkRepo, serviceProvider);

            // The customization must be registered before Create on the coordinator below, because
            // AutoFixture applies it only to objects created afterwards.
            fixture.AutoFixture.Customize<Coordinator>(c => c
                .With(ec => ec.Address, address));
                
            var destNetElement = new CoordinatorPackageViewModel();
            var newElem = fixture.AutoFixture.Create<Coordinator>();
            // The assertion reads NextAddress through the newElem reference, so it sees whatever
            // Execute changes on the coordinator attached to the destination package.
            destNetElement.NetworkElement = newElem;

            var netElement = new CoordinatorPackageViewModel();
            // Worked example: an address of 65534 gives an expected NextAddress of 65535, while
            // 65535 wraps to 0 through the unchecked ushort cast.
            var newAddress = (ushort)(address + 1);
            var destViewModel = new DragDropSelection(destNetElement);
            var originViewModel = new DragDropSelection(netElement);
            var elemData = new DragDropData(netElement, destNetElement, originViewModel, destViewModel);

            // Act
            moveOp.Execute(elemData, fixture.Mapper);

            Assert.Equal(newAddress, newElem.NextAddress);
        }

        [Fact]
        public void NullPastModem_ShouldThrowNullRefException()
        {
            // Arrange
            var fixture = new Fixtures.DragDropFixture();
            var networkRepo = fixture.NetworkRepoMock.Object;
            var serviceProvider = fixture.NodeAttributeServiceMock.Object;
            var moveOp = new CoordinatorMoveOperation(networkRepo, serviceProvider);

            // A PastModemViewModel with default state is dropped onto an empty package, and
            // Execute is expected to fail with NullReferenceException.
            var netElement = new PastModemViewModel();
            var destNetElement = new CoordinatorPackageViewModel();
            var destViewModel = new DragDropSelection(destNetElement);
            var originViewModel = new DragDropSelection(netElement);
            var elemData = new DragDropData(netElement, destNetElement, originViewModel, destViewModel);

            // Act & Assert
            var assert = Assert.Throws<NullReferenceException>(()=> moveOp.Execute(elemData,fixture.Mapper));
        }

        [Fact]
        public void InvalidArgument_ShouldThrowArgumentException()
        {
            // Arrange
            var fixture = new Fixtures.DragDropFixture();
            var networkRepo = fixture.NetworkRepoMock.Object;
            var serviceProvider = fixture.NodeAttributeServiceMock.Object;
            var moveOp = new CoordinatorMoveOperation(networkRepo, serviceProvider);

            // A SwitchModemViewModel is dropped onto a coordinator package, and Execute is
            // expected to reject it with ArgumentException.
            var netElement = new SwitchModemViewModel();
            var destNetElement = new CoordinatorPackageViewModel();
            var destViewModel = new DragDropSelection(destNetElement);
            var originViewModel = new DragDropSelection(netElement);
            var elemData = new DragDropData(netElement, destNetElement, originViewModel, destViewModel);

            // Act & Assert
            var assert = Assert.Throws<ArgumentException>(() => moveOp.Execute(elemData, fixture.Mapper));

        }
    }
}
