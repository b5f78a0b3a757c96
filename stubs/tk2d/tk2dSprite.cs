// Stand-in for the 2D Toolkit's sprite (tk2dSprite): a colour, a sorting order and the name of the
// sprite it shows from its collection; nothing is drawn.
using UnityEngine;

/// <summary>
/// A sprite of the collection, tinted by color (white and opaque unless set).
/// </summary>
public class tk2dSprite : Component
{
	public tk2dSpriteCollectionData Collection;

	public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

	public int SortingOrder { get; set; }

	public string spriteName { get; private set; } = "";

	/// <summary>
	/// Shows the named sprite; a name the collection lacks is reported and the sprite stays as it was.
	/// </summary>
	public void SetSprite(string name)
	{
		if (Collection == null || !Collection.spriteNames.Contains(name))
		{
			Engine.Log("sprite not found: " + name);
			return;
		}
		spriteName = name;
	}
}
