/*
 * Supplies xUnit theory rows in which the given name equals the name of one device already in the
 * list, while the expected number stays 3 and is not that device's Id.
 */
using System.Collections.Generic;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.DataTheories
{
    public sealed class NameCollisionEndDevicesWithCollision
        : TheoryData<
              IEnumerable<IEndDevice>,
              string,
              int
          >
    {
        public NameCollisionEndDevicesWithCollision()
        {
            // "EndDevice" collides with the device whose Id is 1, and the expected 3 is the same
            // as in the row where no name collides.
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
                "EndDevice",
                3
            );

            // "EndDevice1" collides with the device whose Id is 2, so each list position meets a
            // collision in one of the two rows.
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
                "EndDevice1",
                3
            );
        }
    }
}
