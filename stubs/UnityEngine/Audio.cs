// Stand-in for the engine's audio: an AudioSource plays nothing and records what was played (the
// clip's name), for the host to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioClip : Asset { }

	public sealed class AudioSource : Behaviour
	{
		/// <summary>Every clip played, in order (a one-shot or Play), by name.</summary>
		public static readonly List<string> Played = new List<string>();

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool isPlaying { get; private set; }

		static void Record(AudioClip c)
		{
			string name = c == null ? "(none)" : c.name;
			Played.Add(name);
			Engine.Output("[sound] " + name);
		}

		public void Play() { isPlaying = true; Record(clip); }
		public void PlayOneShot(AudioClip clip) { Record(clip); }
		public void Stop() { isPlaying = false; }
	}
}
