// Stand-in for the game engine's built-in components (UnityEngine) that src/ uses: renderer bounds,
// the camera's screen mapping, sound, particles and the 2D collider. Sound and particles only keep a
// playing state; nothing is drawn or heard.
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Draws the object; here it only gives the world box of the size the host set, around the
	/// object's position.
	/// </summary>
	public class Renderer : Component
	{
		public Vector3 size;

		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale));
	}

	/// <summary>
	/// An orthographic camera: 128 screen units to a world unit (a power of two, so that a point
	/// mapped to the screen and back is the same point), centred on its position.
	/// </summary>
	public class Camera : Behaviour
	{
		const float pixelsPerUnit = 128f;

		public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return transform.position + new Vector3(position.x / pixelsPerUnit, position.y / pixelsPerUnit, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var offset = position - transform.position;
			return new Vector3(offset.x * pixelsPerUnit, offset.y * pixelsPerUnit, offset.z);
		}
	}

	/// <summary>
	/// What sound and particles share here: Play and Stop set whether it is playing.
	/// </summary>
	public class Playback : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// A sound.
	/// </summary>
	public class AudioSource : Playback
	{
	}

	/// <summary>
	/// A particle effect.
	/// </summary>
	public class ParticleSystem : Playback
	{
	}

	/// <summary>
	/// The collider that mouse events need in the engine; the host's pointer finds objects by name,
	/// so it holds nothing.
	/// </summary>
	public class BoxCollider2D : Component
	{
	}
}
