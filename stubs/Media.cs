// Stand-in for the Unity engine: GUI elements, textures, materials and audio. Nothing is drawn or
// heard; each keeps the state the scripts set, for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public readonly int width, height;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> mFloats = new Dictionary<string, float>();
		public Vector2 mainTextureOffset;

		public void SetFloat(string propertyName, float value) { mFloats[propertyName] = value; }
		public float GetFloat(string propertyName) { float v; mFloats.TryGetValue(propertyName, out v); return v; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioClip : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1;
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		// The clips PlayOneShot was given, in order: the host's way to hear the effects.
		[System.NonSerialized] public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { oneShots.Add(clip); }
	}
}
