// Stand-in for Renderer, SpriteRenderer, Camera, Animation/AnimationClip and ParticleSystem: state and timing, nothing drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
	}

	public sealed class Camera : Behaviour
	{
		public float nearClipPlane = 0.3f;
		public float orthographicSize = 5f;

		/// <summary>An orthographic camera: the screen spans orthographicSize world units up and down from its position.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfH = orthographicSize, halfW = orthographicSize * Screen.width / Screen.height;
			Vector3 at = transform.position;
			return new Vector3(at.x + (position.x / Screen.width * 2f - 1f) * halfW, at.y + (position.y / Screen.height * 2f - 1f) * halfH, at.z + position.z);
		}
	}

	public sealed class AnimationClip : Object
	{
		public float length { get; set; }
	}

	public sealed class Animation : Behaviour
	{
		public AnimationClip clip;
		float endsAt = -1f;

		/// <summary>Plays the default clip for its length; without a clip nothing plays, as in Unity.</summary>
		public bool Play() { return Start(clip); }

		/// <summary>Plays the default clip if it has that name (no other clips are added here).</summary>
		public bool Play(string animation) { return Start(clip != null && clip.name == animation ? clip : null); }

		bool Start(AnimationClip c)
		{
			if (c == null) return false;
			endsAt = Time.time + c.length;
			return true;
		}

		public bool isPlaying { get { return Time.time < endsAt; } }
	}

	/// <summary>A system plays for duration seconds, from activation.</summary>
	public sealed class ParticleSystem : MonoBehaviour
	{
		public float duration = 5f;
		public bool enableEmission { get; set; } = true;
		bool playing;
		float startedAt;

		void OnEnable() { Play(false); }

		public void Play(bool withChildren)
		{
			foreach (ParticleSystem ps in Systems(withChildren))
			{
				ps.playing = true;
				ps.startedAt = Time.time;
			}
		}

		public bool IsAlive(bool withChildren)
		{
			foreach (ParticleSystem ps in Systems(withChildren))
				if (ps.playing && Time.time < ps.startedAt + ps.duration) return true;
			return false;
		}

		ParticleSystem[] Systems(bool withChildren) { return withChildren ? gameObject.GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }
	}
}
