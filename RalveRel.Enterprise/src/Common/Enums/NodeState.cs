namespace RalveRel.Enterprise.Common.Enums;

/// <summary>
/// A node's state as shown in colour: red not set up, orange set up but not in sync with its
/// modem, green in sync. The other names are the states that stand for each colour.
/// </summary>
public enum NodeState
{
    Red = 0,
    Offline = Red,
    Orange = 1,
    Configured = Orange,
    Joining = Orange,
    Ready = Orange,
    Green = 2,
    Joined = Green,
    NewCreated = Green,
    Online = Green,
    Coordinator = 3,
    EndDevice = 4
}
