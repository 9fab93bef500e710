/// <summary>
/// Declares integer-backed enumerations for leaderboards, quests, rooms, snapshots, toasts and
/// turn-based matches; every member has an explicit value, so numbering can skip values or run out
/// of order.
/// </summary>
public enum GPGLeaderboardTimeScope
{
    /// <summary>
    /// Unknown is -1, and no member uses 0, so default(GPGLeaderboardTimeScope) has no name.
    /// </summary>
    Unknown = -1,
    Today = 1,
    ThisWeek = 2,
    AllTime = 3,
}

public enum GPGQuestMilestoneState
{
    NotCompleted = 0,
    CompletedNotClaimed = 1,
    Claimed = 2,
}

public enum GPGQuestState
{
    Upcoming = 0,
    Open = 1,
    Accepted = 2,
    Completed = 3,
    Expired = 4,
    Failed = 5,
}

public enum GPGRoomUpdateStatus
{
    STATUS_OK = 0,
    STATUS_CLIENT_RECONNECT_REQUIRED = 2,
    /// <summary>
    /// Values are not ascending: 7000 precedes 6003, and 1 comes later.
    /// </summary>
    STATUS_REAL_TIME_CONNECTION_FAILED = 7000,
    STATUS_MULTIPLAYER_DISABLED = 6003,
    STATUS_INTERNAL_ERROR = 1,
    STATUS_IOS_DOESNT_HAVE_THIS = 666,
}

public enum GPGSnapshotConflictPolicy
{
    /// <summary>
    /// No member equals 0, so this type's default value matches neither policy.
    /// </summary>
    LastKnownGood = 2,
    MostRecentlyModified = 3,
}

public enum GPGToastPlacement
{
    Top = 0,
    Bottom = 1,
    Center = 2,
}

public enum GPGTurnBasedMatchStatus
{
    AutoMatching = 0,
    Active = 1,
    Complete = 2,
    Canceled = 3,
    Expired = 4,
    Deleted = 5,
}

public enum GPGTurnBasedParticipantResultStatus
{
    Win = 0,
    Loss = 1,
    Tie = 2,
    None = 3,
    Disconnect = 4,
    Disagreed = 5,
}

public enum GPGTurnBasedParticipantStatus
{
    /// <summary>
    /// -1 lies below NotInvited, which is the default value 0.
    /// </summary>
    Unknown = -1,
    NotInvited = 0,
    Invited = 1,
    Joined = 2,
    Declined = 3,
    Left = 4,
    Finished = 5,
    Unresponsive = 6,
}

public enum GPGTurnBasedUserMatchStatus
{
    Invited = 0,
    AwaitingTurn = 1,
    YourTurn = 2,
    MatchCompleted = 3,
}
