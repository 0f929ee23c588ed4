/*
 * Stand-in for the Master Audio asset. No sound is played; the sounds that were started and not
 * yet stopped are kept in a list that callers can read, and the persistent volumes are plain
 * values that start at full volume.
 */
using System.Collections.Generic;

namespace DarkTonic.MasterAudio
{
	public class MasterAudio
	{
		public static List<string> playing = new List<string>();
		public static void PlaySound(string sType)
		{
			playing.Add(sType);
		}
		public static void StopAllOfSound(string sType)
		{
			playing.RemoveAll(s => s == sType);
		}
	}

	public static class PersistentAudioSettings
	{
		public static float MixerVolume = 1;
		public static float MusicVolume = 1;
	}
}
