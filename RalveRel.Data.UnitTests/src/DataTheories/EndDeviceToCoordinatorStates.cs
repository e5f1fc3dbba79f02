/*
 * Supplies xUnit theory rows, each pairing an end device in one NodeState with the NodeState a
 * test expects for it, covering Offline, Joining and Joined.
 */
using Moq;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.DataTheories
{
    public sealed class EndDeviceToCoordinatorStates
        : TheoryData<
              IEndDevice,
              NodeState
          >
    {
        public EndDeviceToCoordinatorStates()
        {
            // Every row also sets a distinct Id (13, 42, 2222), but in each row the expected state
            // follows the input state alone, not the Id.
            Add(
                new EndDevice
                {
                    Id = 13,
                    State = NodeState.Offline
                },
                NodeState.Offline
            );

            Add(
                new EndDevice
                {
                    Id = 42,
                    State = NodeState.Joining
                },
                NodeState.Joining
            );

            // A joined end device is expected to become joining; the other states carry over
            // unchanged.
            Add(
                new EndDevice
                {
                    Id = 2222,
                    State = NodeState.Joined
                },
                NodeState.Joining
            );
        }
    }
}
