/*
 * Supplies one AutoFixture generator that xUnit shares across a test class.
 */
using AutoFixture;
using RalveRel.Enterprise.Xbee.Enumerations;

namespace RalveRel.Enterprise.Synchronization.UnitTests.Fixtures
{
    public class GetDeviceTypeFixture
    {
        public Fixture AutoFixture { get; } = new Fixture();
    }
}
