// Stands in for the Unity engine's rendering, audio and particles: renderers, materials, textures
// (PNG encode, PNG/JPEG size decode), sprites, lights, text meshes, audio sources and particle systems.
// Nothing is drawn or heard: each holds its values, and audio tracks whether it is playing.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public class Renderer : Component, ICloneFixup
	{
		Material[] m_materials = new Material[0];
		bool m_instanced;
		public bool enabled = true;

		// Like Unity: the first access to material(s) gives this renderer its own copies of the shared ones.
		public Material material
		{
			get { return materials[0]; }
			set { sharedMaterial = value; }
		}
		public Material[] materials
		{
			get
			{
				if (!m_instanced)
				{
					if (m_materials.Length == 0) m_materials = new Material[] { new Material((Shader)null) { name = "Default-Material" } };
					for (int i = 0; i < m_materials.Length; i++)
						if (m_materials[i] != null) m_materials[i] = new Material(m_materials[i]) { name = m_materials[i].name + " (Instance)" };
					m_instanced = true;
				}
				return m_materials;
			}
			set { sharedMaterials = value; }
		}
		public Material sharedMaterial
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set { if (m_materials.Length == 0) m_materials = new Material[1]; else m_materials = (Material[])m_materials.Clone(); m_materials[0] = value; m_instanced = false; }
		}
		public Material[] sharedMaterials
		{
			get { return m_materials; }
			set { m_materials = value == null ? new Material[0] : (Material[])value.Clone(); m_instanced = false; }
		}
		void ICloneFixup.AfterClone() { m_materials = (Material[])m_materials.Clone(); m_instanced = false; }
	}

	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public sealed class Shader : Object
	{
		/// <summary>
		/// Always returns a new Shader with that name; Unity returns null when no shader of that
		/// name exists.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		Shader m_shader;
		Dictionary<string, Vector2> m_offsets = new Dictionary<string, Vector2>();
		public Color color = Color.white;
		public Texture mainTexture;
		public int renderQueue = 2000;

		public Material(Shader shader) { m_shader = shader; }
		public Material(Material source)
		{
			name = source.name; m_shader = source.m_shader; color = source.color; mainTexture = source.mainTexture;
			renderQueue = source.renderQueue; m_offsets = new Dictionary<string, Vector2>(source.m_offsets);
		}
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public void SetTextureOffset(string propertyName, Vector2 offset) { m_offsets[propertyName] = offset; }
		public Vector2 GetTextureOffset(string propertyName) { Vector2 v; return m_offsets.TryGetValue(propertyName, out v) ? v : Vector2.zero; }
	}

	public class Texture : Object
	{
		internal int m_width, m_height;
		public int width { get { return m_width; } }
		public int height { get { return m_height; } }
	}

	public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { m_width = width; m_height = height; }
		/// <summary>
		/// Format, mipmap and linear are ignored here; Unity creates the texture in that format,
		/// with or without mipmaps.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height) { }
		/// <summary>
		/// Both are empty: Unity's Apply uploads pixel changes to the GPU and ReadPixels copies
		/// pixels from the active render target, while here the texture keeps no pixels.
		/// </summary>
		public void Apply() { }
		public void ReadPixels(Rect source, int destX, int destY) { }

		// A valid PNG of the texture's size (plain grey pixels: there is no image behind it).
		public byte[] EncodeToPNG()
		{
			MemoryStream ms = new MemoryStream();
			ms.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] ihdr = new byte[13];
			BE32(ihdr, 0, m_width); BE32(ihdr, 4, m_height);
			ihdr[8] = 8; ihdr[9] = 2;
			Chunk(ms, "IHDR", ihdr);
			int row = 1 + m_width * 3;
			byte[] raw = new byte[row * m_height];
			for (int i = 0; i < raw.Length; i++) raw[i] = i % row == 0 ? (byte)0 : (byte)128;
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw, 0, raw.Length);
			Chunk(ms, "IDAT", z.ToArray());
			Chunk(ms, "IEND", new byte[0]);
			return ms.ToArray();
		}

		// Reads the size from a PNG or JPEG; anything else gives Unity's 8x8 "broken image" and false.
		public bool LoadImage(byte[] data)
		{
			int w = 0, h = 0;
			if (data != null && data.Length >= 24 && data[0] == 137 && data[1] == 80 && data[2] == 78 && data[3] == 71)
			{
				w = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				h = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
			}
			else if (data != null && data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 8 < data.Length)
				{
					if (data[i] != 0xFF) { i++; continue; }
					int m = data[i + 1];
					if (m == 0xFF || m == 0x01 || (m >= 0xD0 && m <= 0xD8)) { i++; continue; }
					if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
					{
						h = (data[i + 5] << 8) | data[i + 6];
						w = (data[i + 7] << 8) | data[i + 8];
						break;
					}
					i += 2 + ((data[i + 2] << 8) | data[i + 3]);
				}
			}
			bool ok = w > 0 && h > 0;
			m_width = ok ? w : 8; m_height = ok ? h : 8;
			return ok;
		}

		static void BE32(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
		static uint[] s_crc;
		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] b = new byte[12 + data.Length];
			BE32(b, 0, data.Length);
			for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
			Array.Copy(data, 0, b, 8, data.Length);
			if (s_crc == null)
			{
				s_crc = new uint[256];
				for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1; s_crc[n] = c; }
			}
			uint crc = 0xFFFFFFFFu;
			for (int i = 4; i < 8 + data.Length; i++) crc = s_crc[(crc ^ b[i]) & 0xFF] ^ (crc >> 8);
			BE32(b, 8 + data.Length, (int)(crc ^ 0xFFFFFFFFu));
			s.Write(b, 0, b.Length);
		}
	}

	public sealed class Sprite : Object
	{
		Texture2D m_texture;
		Rect m_rect;
		Sprite() { }
		public Texture2D texture { get { return m_texture; } }
		public Rect rect { get { return m_rect; } }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { m_texture = texture, m_rect = rect, name = texture != null ? texture.name : "" };
		}
	}

	public sealed class Light : Behaviour { public Color color = Color.white; }
	public sealed class Font : Object { }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public static class RenderSettings
	{
		public static Color ambientSkyColor = new Color(0.212f, 0.227f, 0.259f);
		public static Material skybox;
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
		public Font font;
		public int fontSize;
		public float characterSize = 1f;
		public Color color = Color.white;
	}

	public interface ICanvasRaycastFilter { bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera); }

	// ---- audio ----
	public sealed class AudioClip : Object { public float length { get; set; } = 1f; }

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}

	// Playing lasts from Play (after a PlayDelayed delay) until Stop, or the clip's length when not looping; real time.
	public sealed class AudioSource : Behaviour
	{
		bool m_playing;
		float m_end, m_shotEnd;
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;

		static float Now { get { return Time.realtimeSinceStartup; } }
		public bool isPlaying
		{
			get { return isActiveAndEnabled && ((m_playing && (loop || Now < m_end)) || Now < m_shotEnd); }
		}
		public void Play() { PlayDelayed(0f); }
		public void PlayDelayed(float delay)
		{
			if (clip == null) { m_playing = false; return; }
			m_playing = true;
			m_end = Now + delay + clip.length;
		}
		public void PlayOneShot(AudioClip clip) { if (clip != null) m_shotEnd = Math.Max(m_shotEnd, Now + clip.length); }
		public void Stop() { m_playing = false; m_shotEnd = 0f; }
	}

	public class Animator : Behaviour { }

	// ---- particles ----
	public sealed class ParticleSystem : Component
	{
		bool m_playing;
		public bool isPlaying { get { return m_playing; } }
		public void Play() { m_playing = true; }
		public void Stop() { m_playing = false; }
	}

	public sealed class ParticleEmitter : Component
	{
		public bool emit = true;
		public float maxSize = 1f;
		public void Emit() { }
	}
}
