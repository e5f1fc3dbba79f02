/*
 * Supplies xUnit theory rows, each pairing a coordinator set to one NodeState with the NodeState a
 * test expects for it, one row per state: Offline, Joining and Joined.
 */
using Moq;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.DataTheories
{
    public sealed class CoordinatorToEndDeviceStates
        : TheoryData<
              ICoordinator,
              NodeState
          >
    {
        /// <summary>
        /// Each Add appends one row, and xUnit passes its two values in order as the theory's
        /// ICoordinator and NodeState arguments.
        /// </summary>
        public CoordinatorToEndDeviceStates()
        {
            Add(
                new Coordinator
                {
                    State = NodeState.Offline
                },
                NodeState.Offline
            );

            Add(
                new Coordinator
                {
                    State = NodeState.Joining
                },
                NodeState.Joining
            );

            // A joined coordinator is expected to become joining, while offline and joining states
            // carry over unchanged.
            Add(
                new Coordinator
                {
                    State = NodeState.Joined
                },
                NodeState.Joining
            );
        }
    }
}
