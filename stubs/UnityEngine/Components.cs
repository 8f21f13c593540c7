// Stand-in for Unity 4.x's built-in components and assets (Camera, AudioSource, AudioClip,
// Collider, BoxCollider, Renderer, Texture2D, GUI): a plain replacement written for this project.
// Nothing is drawn or heard: audio prints what it plays, at what volume.
using System.IO;
using StbImageSharp;
using StbImageWriteSharp;

namespace UnityEngine
{
	/// <summary>A camera at the centre of the screen, 1 world unit to 1 pixel.</summary>
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject tagged = GameObject.FindGameObjectWithTag("MainCamera");
				return tagged == null ? null : tagged.GetComponent<Camera>();
			}
		}
		public float pixelWidth { get { return Engine.screenWidth; } }
		public float pixelHeight { get { return Engine.screenHeight; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 at = transform.position;
			return new Vector3(at.x + p.x - pixelWidth / 2, at.y + p.y - pixelHeight / 2, at.z + p.z);
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop, playOnAwake = true;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
			Engine.Out.WriteLine(name + " plays " + (clip != null ? clip.name : "nothing") + " at " + volume + (loop ? " (loop)" : ""));
		}

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip oneShot)
		{
			Engine.Out.WriteLine(name + " plays " + (oneShot != null ? oneShot.name : "nothing") + " once at " + volume);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class Renderer : Component
	{
		public string sortingLayerName = "Default";
	}

	/// <summary>An image in memory, RGBA; decoding and PNG encoding are handed to the stb ports.</summary>
	public class Texture2D : Object
	{
		public int width { get; private set; }
		public int height { get; private set; }
		byte[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 4];
		}

		public bool LoadImage(byte[] data)
		{
			ImageResult image = ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			width = image.Width;
			height = image.Height;
			pixels = image.Data;
			return true;
		}

		public byte[] EncodeToPNG()
		{
			using (MemoryStream png = new MemoryStream())
			{
				new ImageWriter().WritePng(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, png);
				return png.ToArray();
			}
		}
	}

	public static class GUI
	{
		/// <summary>True in the frame a tap falls in the rect; GUI y runs down from the top of the screen.</summary>
		public static bool Button(Rect position, string text)
		{
			return Input.GetMouseButtonDown(0) && position.Contains(Input.mousePosition.x, Engine.screenHeight - Input.mousePosition.y);
		}
	}
}
