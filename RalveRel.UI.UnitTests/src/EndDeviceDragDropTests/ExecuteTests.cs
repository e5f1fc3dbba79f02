/*
 * Checks that EndDeviceDragDrop.Execute throws ArgumentException for an argument that is not a
 * ModemName and NullReferenceException for a ModemName left at its defaults.
 */
using FluentAssertions;
using Moq;
using RalveRel.UI.Commands.DragDrop;
using RalveRel.UI.Core.Dto;
using RalveRel.SharedKernel.Interfaces;
using System;
using Xunit;

namespace RalveRel.UI.UnitTests.EndDeviceDragDropTests
{
    public class ExecuteTests
    {
        private readonly EndDeviceDragDrop _sut;

        public ExecuteTests()
        {
            // The repository mock has no setups, and xUnit builds a new instance, and so a new
            // mock, for each test.
            _sut = new EndDeviceDragDrop(new Mock<INetworkRepository>().Object);
        }

        [Fact]
        public void InvalidArgument_ShouldThrowArgumentException()
        {
            Action action = () => _sut.Execute(1);
            action.Should().Throw<ArgumentException>();
        }

        [Fact]
        public void EmptyModemName_ShouldThrowNullRefException() 
        {
            var modem = new ModemName();
            Action action = () => _sut.Execute(modem);
            action.Should().Throw<NullReferenceException>();
        }    
    }
}
