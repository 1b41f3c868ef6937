/// <summary>
/// Ad placement sizes start at one: Bottom is 2, Fullscreen 3, and zero has no name.
/// </summary>
public enum FlurryAdSize
{
	Top = 1,
	Bottom,
	Fullscreen
}
