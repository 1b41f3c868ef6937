/// <summary>
/// Terrain piece kinds where NONE is last at 11, so zero means CLTWO, not NONE.
/// </summary>
public enum terrainEnum
{
	CLTWO,
	PTWO,
	CRTWO,
	CLTHREE,
	PTHREE,
	CRTHREE,
	CLTEN,
	PTEN,
	CRTEN,
	RAMPUP,
	RAMPDOWN,
	NONE
}
