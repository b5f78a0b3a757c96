// Stand-in for the 2D Toolkit's sprite collection (tk2dSpriteCollectionData): the list of sprite names
// it holds. The art itself is a blank placeholder.
using System.Collections.Generic;

/// <summary>
/// The names of the sprites a tk2dSprite may show.
/// </summary>
public class tk2dSpriteCollectionData
{
	public readonly List<string> spriteNames = new List<string>();
}
