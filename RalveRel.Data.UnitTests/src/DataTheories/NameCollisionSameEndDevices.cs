/*
 * Supplies xUnit theory rows with the same two-device list and names as the collision rows, but
 * each expected number is the Id of the device that already has the given name.
 */
using System.Collections.Generic;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.DataTheories
{
    public sealed class NameCollisionSameEndDevices
        : TheoryData<
              IEnumerable<IEndDevice>,
              string,
              int
          >
    {
        public NameCollisionSameEndDevices()
        {
            // "EndDevice" belongs to the device with Id 1, so 1 is expected.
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
                1
            );

            // "EndDevice1" belongs to Id 2, even though "EndDevice" is a prefix of it, so the row
            // expects 2, not 1.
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
                2
            );
        }
    }
}
