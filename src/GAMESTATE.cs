/// <summary>
/// Game screens and states, with MAIN_MENU at zero and so the default value.
/// </summary>
public enum GAMESTATE
{
	MAIN_MENU,
	MAIN_GAME,
	NEW_GAME,
	HELP,
	OPTIONS,
	LEADERBOARDS,
	PAUSED,
	RESUME_GAME
}
