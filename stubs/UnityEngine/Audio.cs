// Stand-in for the Unity engine: audio. Nothing is heard; each play, stop and change of volume
// is written with the clip's name and the volume.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop, isPlaying;
		float level;

		public float volume
		{
			get => level;
			set
			{
				level = value;
				Write("volume set", clip);
			}
		}

		void Write(string what, AudioClip sound) => Console.WriteLine($"AudioSource {what}: {sound?.name} at volume {level}");

		public void Play()
		{
			isPlaying = true;
			Write("Play", clip);
		}

		public void Stop()
		{
			isPlaying = false;
			Write("Stop", clip);
		}

		public void PlayOneShot(AudioClip sound) => Write("PlayOneShot", sound);
	}
}
