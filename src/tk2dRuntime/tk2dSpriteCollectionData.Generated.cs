// generated code - do not edit
namespace tk2dRuntime
{
	/// <summary>
	/// This interface exists to support the force build functionality for the sprite collection build system.
	/// Any components that need to perform a forced build given a certain collection should implement this interface.
	/// -- SIMPLE UASGE GUIDE --
	/// 1. Remove all direct references to your scripts from the tk2dSpriteCollection
	/// 2. Create new scripts that inherit from one of these ForceBuild interfaces (ISpriteCollectionForceBuild, 
	///		ITileMapForceBuild, or IControlFreakForceBuild)
	/// 3. Implement the forcebuild and detect functions
	/// 4. Attach your scripts to game objects
	/// </summary>
	public interface ISpriteCollectionForceBuild
	{
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		void ForceBuild();
	}
}
