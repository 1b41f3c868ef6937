/// <summary>
/// Sound kinds numbered from zero, with CHICKEN_A and CHICKEN_B at 3 and 4 and SCARECROW last at
/// 13.
/// </summary>
public enum soundEnum
{
	ATTACK_PICKUP,
	CASTLE_INFLATED_POP,
	CHEST,
	CHICKEN_A, CHICKEN_B,
	HAY,
	PLAYER_SPIKE_HIT,
	PLAYER_TERRAIN_HIT,
	POPCORN,
	ROCK_BREAK,
	CASTLE_BREAK_CARDBOARD,
	CASTLE_BREAK_CARDBOARD_B,
	HUT,
	SCARECROW
}
