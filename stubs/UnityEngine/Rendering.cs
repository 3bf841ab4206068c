// Stand-in for the Unity engine's rendering and animation components (materials, renderers, animators, particles).
// There is no renderer here: each keeps the state the scripts set, for the player's "show" to print.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;

		public void CopyPropertiesFromMaterial(Material mat)
		{
			color = mat.color;
			mainTexture = mat.mainTexture;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string playingState;
		public bool inPlayback;

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}

		// a trigger stays set until the animation that takes it runs, and none runs here
		public void SetTrigger(string name)
		{
			parameters[name] = true;
		}

		public bool GetBool(string name)
		{
			object v;
			return parameters.TryGetValue(name, out v) && v is bool && (bool)v;
		}

		public int GetInteger(string name)
		{
			object v;
			return parameters.TryGetValue(name, out v) && v is int ? (int)v : 0;
		}

		public void Play(string stateName)
		{
			playingState = stateName;
		}

		public void StartPlayback()
		{
			inPlayback = true;
		}

		public void StopPlayback()
		{
			inPlayback = false;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public bool isPaused;

		public void Play()
		{
			isPlaying = true;
			isPaused = false;
		}

		public void Stop()
		{
			isPlaying = false;
			isPaused = false;
		}

		public void Pause()
		{
			if (isPlaying)
			{
				isPlaying = false;
				isPaused = true;
			}
		}

		// no particles are simulated here, so there are none to clear
		public void Clear()
		{
		}
	}
}
