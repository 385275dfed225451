// Stand-in for Unity's value types and static services: Vector3, Vector2, Quaternion (kept as
// Euler angles), Color, Rect, Mathf, Time, Input, Screen, PlayerPrefs (in memory) and Application.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 back { get { return new Vector3(0, 0, -1); } }
		public float magnitude { get { return Mathf.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion Euler(Vector3 e) { return new Quaternion { eulerAngles = e }; }
		// Unity's order: around z, then x, then y.
		public static Vector3 operator *(Quaternion q, Vector3 v) {
			float r = Mathf.Deg2Rad, cz = Mathf.Cos(q.eulerAngles.z * r), sz = Mathf.Sin(q.eulerAngles.z * r);
			v = new Vector3(v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
			float cx = Mathf.Cos(q.eulerAngles.x * r), sx = Mathf.Sin(q.eulerAngles.x * r);
			v = new Vector3(v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
			float cy = Mathf.Cos(q.eulerAngles.y * r), sy = Mathf.Sin(q.eulerAngles.y * r);
			return new Vector3(v.x * cy + v.z * sy, v.y, -v.x * sy + v.z * cy);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public override string ToString() { return string.Format("RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public record struct Rect(float x, float y, float width, float height);

	public static class Mathf {
		public const float Rad2Deg = 57.29578f, Deg2Rad = 0.01745329f;
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Clamp01(float f) { return Math.Clamp(f, 0, 1); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
	}

	// Every frame lasts 0.02 s of real time, times timeScale.
	public static class Time {
		public const float frame = 0.02f;
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { Mouse0 }

	public static class Input {
		public static Vector3 mousePosition;
		public static bool tapped;
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 && tapped; }
	}

	public static class Screen {
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> keys = new Dictionary<string, object>();
		public static bool HasKey(string key) { return keys.ContainsKey(key); }
		public static int GetInt(string key) { return keys.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static string GetString(string key) { return keys.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { keys[key] = value; }
		public static void SetString(string key, string value) { keys[key] = value; }
		public static void DeleteAll() { keys.Clear(); }
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static bool quitting;
		// The level changes at the end of the frame.
		public static void LoadLevel(string name) { Engine.pending = name; }
		public static void Quit() { quitting = true; }
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}
}
