/*
 * Supplies one xUnit theory row: end devices named "EndDevice" (Id 1) and "EndDevice1" (Id 2), a
 * name "EndDevice2" that neither device carries, and the expected number 3.
 */
using System.Collections.Generic;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.DataTheories
{
    public sealed class NameCollisionDifferentEndDevices
        : TheoryData<
              IEnumerable<IEndDevice>,
              string,
              int
          >
    {
        public NameCollisionDifferentEndDevices()
        {
            // The expected 3 matches neither Id in the list, as in the collision rows, while the
            // same-device rows expect the Id of the device that has the given name.
            Add(
                new List<IEndDevice>
                {
                    new EndDevice
                    {
                        Id = 1,
                        Name = "EndDevice"
                    },
                    new EndDevice
                    {
                        Id = 2,
                        Name = "EndDevice1"
                    }
                },
                "EndDevice2",
                3
            );
        }
    }
}
