using Moq;
using RalveRel.Enterprise.Common.Entities;
using RalveRel.Enterprise.Common.Enums;
using RalveRel.Enterprise.Synchronization.Entities;
using Xunit;

namespace RalveRel.Data.UnitTests.DataTheories
{
    /// <summary>
    /// Rows pair an end device with the state expected after conversion to a coordinator.
    /// </summary>
    public sealed class EndDeviceToCoordinatorStates
        : TheoryData<
              IEndDevice,
              NodeState
          >
    {
        public EndDeviceToCoordinatorStates()
        {
            Add(
                new EndDevice
                {
                    Id = 13,
                    State = NodeState.New
                },
                NodeState.New
            );

            Add(
                new EndDevice
                {
                    Id = 42,
                    State = NodeState.Inactive
                },
                NodeState.Inactive
            );

            // An active end device is expected to become inactive; the other states carry over
            // unchanged.
            Add(
                new EndDevice
                {
                    Id = 2222,
                    State = NodeState.Active
                },
                NodeState.Inactive
            );
        }
    }
}
