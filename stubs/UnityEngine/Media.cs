// Stand-in for the Unity engine (not the real engine): parts that only keep their settings, with no
// sound card, screen or renderer behind them.
namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Color color = Color.white;
		readonly System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();
		public void SetFloat(string propertyName, float value) => floats[propertyName] = value;
	}

	public static class RenderSettings { public static Material skybox; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		/// <summary>
		/// Unlike Unity, playOnAwake never starts playback; isPlaying only changes through Play and
		/// Stop.
		/// </summary>
		public bool loop, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
		public float minSize, maxSize, minEnergy, maxEnergy;
		public Vector3 worldVelocity;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Material material = new Material();
	}
}
