/// <summary>
/// Analytics event kinds, where MAXOPTIONS equals 5, the number of members before it.
/// </summary>
public enum flurryEnum
{
    NONE,
    START_NEW_GAME,
    LEVEL_FINISHED,
    PLAYER_DAMAGED,
    PLAYER_DEATH_RESTART,
    MAXOPTIONS
}
