/*
 * Supplies xUnit theory rows, each made of a two-device list and an Id that one of those devices
 * carries, so a lookup by that Id always has a device to find.
 */
using System.Collections.Generic;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Synchronization.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.DataTheories
{
    public sealed class ExistingEndDevicesById
        : TheoryData<
              IEnumerable<IEndDevice>,
              int
          >
    {
        public ExistingEndDevicesById()
        {
            // The first row asks for Id 13, which belongs to the first device in the list.
            Add(
                new List<IEndDevice>
                {
                    new EndDevice
                    {
                        Id = 13
                    },
                    new EndDevice
                    {
                        Id = 999
                    }
                },
                13
            );

            // The second row asks for 999, the last device, so a match at either end of the list
            // is covered. Each row builds its own list.
            Add(
                new List<IEndDevice>
                {
                    new EndDevice
                    {
                        Id = 13
                    },
                    new EndDevice
                    {
                        Id = 999
                    }
                },
                999
            );
        }
    }
}
