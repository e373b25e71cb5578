// Stand-in for the engine's rendering, sound and asset types, which draw and play nothing here (no
// device): Camera (orthographic, 720x1280 screen), Renderer/SpriteRenderer, Sprite, AudioSource,
// AudioClip, Texture2D. They keep the values the game sets.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 6.4f;

		/// <summary>The enabled camera on an active object that came first, standing for the tagged main camera.</summary>
		public static Camera main
		{
			get { return Object.FindObjectsOfType<Camera>().Where(c => c.enabled && c.CompareTag("MainCamera")).FirstOrDefault(); }
		}

		float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * UnitsPerPixel, c.y + (p.y - Screen.height / 2f) * UnitsPerPixel, p.z + c.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / UnitsPerPixel + Screen.width / 2f, (p.y - c.y) / UnitsPerPixel + Screen.height / 2f, p.z - c.z);
		}
	}



	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
	}

	public sealed class AudioClip : Object
	{
		public float length;
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f;
		public bool mute, playOnAwake = true;
		public void Play() { }
		public void PlayOneShot(AudioClip clip) { }
	}

	public enum TextureFormat { RGB24, RGBA32, ARGB32 }

	public sealed class Texture2D : Object
	{
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { }
		public void ReadPixels(Rect source, int dest_x, int dest_y) { }
		public void Apply() { }
	}
}
