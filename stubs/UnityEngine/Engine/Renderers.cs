// Stand-in for Renderer, SpriteRenderer, Camera, Animation/AnimationClip and ParticleSystem: state and timing, nothing drawn.
using System.Collections.Generic;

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
		[SerializeField] List<AnimationClip> m_Clips = new List<AnimationClip>();
		[SerializeField] List<string> m_Names = new List<string>();
		float endsAt = -1f;

		public void AddClip(AnimationClip clip, string newName) { m_Clips.Add(clip); m_Names.Add(newName); }

		/// <summary>Plays the default clip for its length; without a clip nothing plays, as in Unity.</summary>
		public bool Play() { return Start(clip); }

		/// <summary>Plays the clip added under that name (or the default clip of that name).</summary>
		public bool Play(string animation)
		{
			int i = m_Names.IndexOf(animation);
			return Start(i >= 0 ? m_Clips[i] : clip != null && clip.name == animation ? clip : null);
		}

		bool Start(AnimationClip c)
		{
			if (c == null) return false;
			endsAt = Time.time + c.length;
			return true;
		}

		public bool isPlaying { get { return Time.time < endsAt; } }
	}

	/// <summary>A system plays for duration seconds (forever when loop is set), from activation when playOnAwake is set.</summary>
	public sealed class ParticleSystem : MonoBehaviour
	{
		public float duration = 5f;
		public bool loop;
		public bool playOnAwake = true;
		public bool enableEmission { get; set; } = true;
		bool playing;
		float startedAt;

		void OnEnable() { if (playOnAwake) Play(false); }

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
				if (ps.playing && (ps.loop || Time.time < ps.startedAt + ps.duration)) return true;
			return false;
		}

		ParticleSystem[] Systems(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }
	}
}
