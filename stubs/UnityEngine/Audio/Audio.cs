// Stand-in for AudioClip, AudioSource and UnityEngine.Audio's AudioMixer/AudioMixerSnapshot: playback state only, no sound.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>A blank sound asset.</summary>
	public sealed class AudioClip : Object
	{
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

		/// <summary>Every parameter counts as exposed here.</summary>
		public bool SetFloat(string name, float value) { parameters[name] = value; return true; }
		public bool GetFloat(string name, out float value) { return parameters.TryGetValue(name, out value); }
	}

	public class AudioMixerSnapshot : Object
	{
		/// <summary>There is no mix to fade here; the call changes nothing that can be heard or read.</summary>
		public void TransitionTo(float timeToReach) { }
	}
}
