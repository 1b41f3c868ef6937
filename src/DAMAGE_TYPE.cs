/// <summary>
/// Enumerates damage kinds, with NONE first and so the default zero value.
/// </summary>
public enum DAMAGE_TYPE
{
	NONE,
	STONE,
	DIRT,
	SPIKES
}
