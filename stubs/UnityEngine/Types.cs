// Stand-in for Unity 4.x's value types and static services (Vector3, Color, Rect, Debug, Random,
// Resources, PlayerPrefs): a plain replacement written for this project. Only the members that the
// game's scripts and the player call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		internal bool Contains(float px, float py) { return px >= x && px < x + width && py >= y && py < y + height; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Out.WriteLine(message); }
		public static void LogError(object message) { Engine.Out.WriteLine("Error: " + message); }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		/// <summary>Seeds the generator, so a run can be repeated.</summary>
		public static int seed { set { random = new System.Random(value); } }
		/// <summary>The int form excludes max, as in Unity.</summary>
		public static int Range(int min, int max) { return min < max ? random.Next(min, max) : min; }
	}

	public static class Resources
	{
		/// <summary>Loads dataPath/Resources/NAME.*: a .wav file gives an AudioClip of that name.</summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(Application.dataPath, "Resources");
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir, path + ".*").FirstOrDefault() : null;
			if (file != null && file.EndsWith(".wav", StringComparison.OrdinalIgnoreCase))
				return new AudioClip { name = path };
			return null;
		}
	}

	/// <summary>Settings kept in a text file (one KEY=VALUE a line) and written on every change, so they last between runs.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, int> values;

		/// <summary>Where the settings live; the player sets it, each test uses its own.</summary>
		public static string path
		{
			get { return file; }
			set { file = value; values = null; }
		}

		static Dictionary<string, int> Values()
		{
			if (values == null)
				values = File.Exists(file)
					? File.ReadAllLines(file).Select(l => l.Split('=')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => int.Parse(p[1], CultureInfo.InvariantCulture))
					: new Dictionary<string, int>();
			return values;
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }
		public static int GetInt(string key) { return Values().TryGetValue(key, out int v) ? v : 0; }

		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value.ToString(CultureInfo.InvariantCulture)));
		}
	}
}
