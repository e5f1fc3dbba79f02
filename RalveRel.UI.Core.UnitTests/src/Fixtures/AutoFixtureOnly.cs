/*
 * Holds a shared AutoFixture instance for test fixtures, with relays so any request for IModemInfo
 * or IPortSettings is satisfied by creating a ModemInfo or PortSettings.
 */
using AutoFixture;
using AutoFixture.Kernel;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.UI.Core.UnitTests.Fixtures
{
    public class AutoFixtureOnly
    {
        public Fixture AutoFixture { get; }

        public AutoFixtureOnly()
        {
            AutoFixture = new Fixture();
            AutoFixture.Customizations.Add(
                new TypeRelay(typeof(IModemInfo), typeof(ModemInfo)));
            AutoFixture.Customizations.Add(
                new TypeRelay(typeof(IPortSettings), typeof(PortSettings)));
        }
    }
}
