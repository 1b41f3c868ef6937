/// <summary>
/// HUD element kinds numbered from one, so health is 1 and numDeaths is 4.
/// </summary>
public enum HUDTYPE
{
	health = 1,
	meatPower,
	score,
	numDeaths
}
