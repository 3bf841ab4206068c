// Stand-in for the MasterAudio plug-in (DarkTonic.MasterAudio), in place of the sound device:
// nothing is heard; it keeps each bus's muted state and volume and what plays, and logs each change.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public class MasterAudio
	{
		public static Dictionary<string, bool> busMuted = new Dictionary<string, bool>();
		public static Dictionary<string, float> busVolume = new Dictionary<string, float>();
		public static List<string> playing = new List<string>();

		public static void PlaySound(string sType, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f)
		{
			playing.Add(sType);
			Debug.Log("MasterAudio: play " + sType + " at volume " + volumePercentage);
		}

		public static void MuteBus(string busName)
		{
			busMuted[busName] = true;
			Debug.Log("MasterAudio: mute bus " + busName);
		}

		public static void UnmuteBus(string busName, bool andSounds)
		{
			busMuted[busName] = false;
			Debug.Log("MasterAudio: unmute bus " + busName);
		}

		public static void StopEverything()
		{
			playing.Clear();
			Debug.Log("MasterAudio: stop everything");
		}

		public static void FadeBusToVolume(string busName, float newVolume, float fadeTime)
		{
			busVolume[busName] = newVolume;
			Debug.Log("MasterAudio: bus " + busName + " to volume " + newVolume);
		}
	}
}
