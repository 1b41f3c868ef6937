/// <summary>
/// Object kinds where OBJS_MAX is 19, the count before it, and NONE follows at 20, so zero is
/// ROCKTWO.
/// </summary>
public enum objEnum
{
	ROCKTWO,
	SPIKES,
	HAY,
	CORN,
	BARN,
	ATTACKBOOST,
	HEART,
	CHESTONE,
	BUSHES_A,
	BUSHES_B,
	GRASS_A,
	GRASS_B,
	GRASS_C,
	CHICKEN_A,
	CHICKEN_B,
	WINDMILL,
	CASTLEONE,
	RANDOM_PICKUP,
	RANDOM_OBSTACLE,
	OBJS_MAX,
	NONE
}
