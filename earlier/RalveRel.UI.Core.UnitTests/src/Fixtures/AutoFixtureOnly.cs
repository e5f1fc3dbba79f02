/*
 * Gives tests direct access to the shared AutoFixture instance.
 */
using RalveRel.Common.Extensions;

namespace RalveRel.UI.Core.UnitTests.Fixtures
{
    public partial class AutoFixtureOnly
    {
        public AutoFixture.Fixture AutoFixture => _autoFixture;
    }
}
