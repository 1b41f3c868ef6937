/// <summary>
/// Level progress states from LOCKED at zero upward, where MAXOPTIONS equals 7, the count before
/// it.
/// </summary>
public enum levelStatusEnum
{
	LOCKED,
	NEWLYUNLOCKED,
	UNLOCKED,
	FINISHED,
	FINISHED_BONUS_A,
	FINISHED_BONUS_B,
	FINISHED_BONUS_C,
    MAXOPTIONS
}
