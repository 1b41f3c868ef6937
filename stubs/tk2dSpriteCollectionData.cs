// Stand-in for 2D Toolkit's sprite collection data: only its name is used here.
public class tk2dSpriteCollectionData
{
}
