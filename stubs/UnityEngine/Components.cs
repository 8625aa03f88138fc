// A plain stand-in for Unity: the built-in components and assets that the scripts use. Nothing
// is drawn, heard or simulated; each keeps its state for a host to read.
using System;
using System.Collections.Generic;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material shownMaterial;

		/// <summary>
		/// Made on first use.
		/// </summary>
		public Material material
		{
			get { return shownMaterial ?? (shownMaterial = new Material()); }
			set { shownMaterial = value; }
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Collider : Component
	{
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}

	public enum ForceMode
	{
		Force,
		Impulse
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public Vector3 velocity;

		/// <summary>
		/// An impulse on a body of mass 1 changes its velocity by the force.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode)
		{
			velocity = velocity + force;
		}
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public bool isPlaying;
		public List<AudioClip> oneShots = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
		}
	}

	public class AnimationState
	{
		public float speed = 1, length = 1, time;
	}

	/// <summary>
	/// A clip plays until its length has run at its speed; a host sets the lengths.
	/// </summary>
	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name]
		{
			get { return states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState(); }
		}

		public bool isPlaying
		{
			get { return playing != null && IsPlaying(playing); }
		}

		public bool IsPlaying(string name)
		{
			return name == playing && this[name].time < this[name].length;
		}

		public void Play(string animation)
		{
			playing = animation;
			this[animation].time = 0;
		}

		internal void Advance(float deltaTime)
		{
			if (playing != null)
				this[playing].time += deltaTime * this[playing].speed;
		}
	}

	public enum TextureFormat
	{
		RGB24 = 3
	}

	public class Texture2D : Texture
	{
		readonly int width, height;
		readonly byte[] pixels;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
			pixels = new byte[width * height * 3];
		}

		/// <summary>
		/// The stand-in screen is blank (black), so every pixel that the rect covers reads as 0.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			int columns = Math.Min((int)source.width, width - destX);
			for (int y = destY; y < Math.Min(destY + (int)source.height, height); y++)
				Array.Clear(pixels, (y * width + destX) * 3, columns * 3);
		}

		/// <summary>
		/// Nothing to upload: there is no graphics card.
		/// </summary>
		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			new ImageWriter().WritePng(pixels, width, height, ColorComponents.RedGreenBlue, png);
			return png.ToArray();
		}
	}
}
