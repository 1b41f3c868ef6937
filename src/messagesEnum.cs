/// <summary>
/// Message kinds with NONE at zero and GAME_FINISHED last at 10.
/// </summary>
public enum messagesEnum
{
	NONE,
	HEALTH,
	HEALTH_SLOT,
	ATTACK,
	ATTACK_SLOT,
	ENDLESS_POINTS,
	ENDLESS_CHICKENS,
	ENDLESS_CHESTS,
	ENDLESS_DESTRUCTION,
	LONGJUMP,
	GAME_FINISHED
}
