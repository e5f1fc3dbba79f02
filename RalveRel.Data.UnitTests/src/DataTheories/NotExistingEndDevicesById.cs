/*
 * Supplies xUnit theory rows, each pairing a list of end devices with an integer id that matches
 * none of the device Ids in that list.
 */
namespace RalveRel.Data.UnitTests.DataTheories
{
    using System.Collections.Generic;
    using RalveRel.Enterprise.Common.Entities;
    using RalveRel.Enterprise.Synchronization.Entities;
    using Xunit;

    public sealed class NotExistingEndDevicesById : TheoryData<IEnumerable<IEndDevice>, int>
    {
        public NotExistingEndDevicesById()
        {
            // Both rows hold Ids 13 and 999, and each probe id sits one above an existing Id: 14
            // here, 1000 in the next row.
            Add(new List<IEndDevice>
                {
                    new EndDevice { Id = 13 },
                    new EndDevice { Id = 999 }
                }, 
                14);

            Add(new List<IEndDevice>
                {
                    new EndDevice { Id = 13 },
                    new EndDevice { Id = 999 }
                }, 
                1000);
        }
    }
}
