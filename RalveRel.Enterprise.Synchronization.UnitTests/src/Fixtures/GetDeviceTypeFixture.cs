/*
 * Builds an AutoFixture instance that can create node entities whose members are typed by
 * interfaces. Each TypeRelay redirects a request for an interface to its concrete class.
 * AutoFixture then builds Coordinator, ModemInfo and the others instead of failing on an interface
 * it cannot instantiate.
 */
using AutoFixture;
using AutoFixture.Kernel;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;

namespace RalveRel.Enterprise.Synchronization.UnitTests.Fixtures
{
    public class GetDeviceTypeFixture
    {
        public Fixture AutoFixture { get; }

        public GetDeviceTypeFixture()
        {
            AutoFixture = new Fixture();
            AutoFixture.Customizations.Add(new TypeRelay(
               typeof(ICoordinator),
               typeof(Coordinator)));
            AutoFixture.Customizations.Add(new TypeRelay(
                typeof(IEndDevice),
                typeof(EndDevice)));
            AutoFixture.Customizations.Add(new TypeRelay(
                typeof(IModemInfo),
                typeof(ModemInfo)));
            AutoFixture.Customizations.Add(new TypeRelay(
                typeof(IPortSettings),
                typeof(PortSettings)));
        }
    }
}
