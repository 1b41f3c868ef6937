/// <summary>
/// Objective kinds where each ENDLESS_ member sits five above its plain one, such as POINTS at 1
/// and ENDLESS_POINTS at 6, with MAXOPTIONS at 10.
/// </summary>
public enum objectiveEnum
{
	NONE,
	POINTS,
	CHICKENS,
	CHESTS,
	DESTRUCTION,
	LONGJUMP,
	ENDLESS_POINTS,
	ENDLESS_CHICKENS,
	ENDLESS_CHESTS,
	ENDLESS_DESTRUCTION,
	MAXOPTIONS
}
