using Moq;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.DataTheories
{
    /// <summary>
    /// Rows pair a coordinator with the state expected after conversion to an end device.
    /// </summary>
    public sealed class CoordinatorToEndDeviceStates
        : TheoryData<
              ICoordinator,
              NodeState
          >
    {
        public CoordinatorToEndDeviceStates()
        {
            Add(
                new Coordinator
                {
                    State = NodeState.New
                },
                NodeState.New
            );

            Add(
                new Coordinator
                {
                    State = NodeState.Inactive
                },
                NodeState.Inactive
            );

            // An active coordinator is expected to become inactive, while new and inactive states
            // carry over unchanged.
            Add(
                new Coordinator
                {
                    State = NodeState.Active
                },
                NodeState.Inactive
            );
        }
    }
}
