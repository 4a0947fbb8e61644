// A plain stand-in for the Unity engine; no part of the game. It holds only what the game's scripts in
// src/ call, and does that work plainly: nothing is rendered, each GUI call adds a line of what it draws,
// and sounds, scene loads, quitting and objects switched on or off are printed as they happen.
// Engine runs the frames that example/Program.cs hands the player's input to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		public override string ToString() { return name; }
	}

	public class Texture : Object {}

	public class AudioClip : Object {}

	public class AudioSource {
		public AudioClip clip;
		public void Play() { Console.WriteLine("sound " + clip); }
	}

	public class GameObject : Object {
		bool active = true;
		public GameObject(string name) { this.name = name; }
		public void SetActive(bool value) {
			if (value != active)
				Console.WriteLine(name + (value ? " on" : " off"));
			active = value;
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public class Transform {
		public Vector3 eulerAngles;
		public void Rotate(float xAngle, float yAngle, float zAngle) {
			eulerAngles = new Vector3((eulerAngles.x + xAngle) % 360, (eulerAngles.y + yAngle) % 360, (eulerAngles.z + zAngle) % 360);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
		public override string ToString() { return "(" + x.ToString("0.#") + ", " + y.ToString("0.#") + ", " + width.ToString("0.#") + ", " + height.ToString("0.#") + ")"; }
	}

	public class GUIStyle {
		public string name;
	}

	public class GUISkin {
		public GUIStyle GetStyle(string styleName) { return new GUIStyle { name = styleName }; }
	}

	public static class GUI {
		public delegate void WindowFunction(int id);
		public static GUISkin skin;
		public static Color color = Color.white;
		internal static List<string> drawn = new List<string>();
		internal static Vector2? click;

		static void Draw(string what, Rect position) {
			drawn.Add(what + " " + position + (color.a < 1 ? " alpha " + color.a.ToString("0.##") : ""));
		}

		// The first button under the click takes it, as the hot control does in Unity.
		static bool Clicked(Rect position) {
			if (click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) {
			Draw("window " + id, clientRect);
			func(id);
			return clientRect;
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			Draw("button \"" + style.name + "\"", position);
			return Clicked(position);
		}

		public static bool Button(Rect position, Texture image) {
			Draw("button [" + image + "]", position);
			return Clicked(position);
		}

		public static void Label(Rect position, string text) { Draw("label \"" + text + "\"", position); }

		public static void DrawTexture(Rect position, Texture image) { Draw("texture [" + image + "]", position); }
	}

	public enum KeyCode { Escape, Menu }

	public static class Input {
		internal static KeyCode? held;
		public static bool GetKey(KeyCode key) { return held == key; }
	}

	public static class Screen {
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public static class Time {
		public static float deltaTime { get { return 0.05f; } }
	}

	public class WaitForSeconds {
		internal float resumeAt;
		public WaitForSeconds(float seconds) { resumeAt = Engine.time + seconds; }
	}

	// Ints kept as key=value lines in a file of the working folder, so that they outlive the program.
	public static class PlayerPrefs {
		public const string file = "playerprefs.txt";

		static Dictionary<string, int> Load() {
			if (!File.Exists(file))
				return new Dictionary<string, int>();
			return File.ReadAllLines(file).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}

		public static int GetInt(string key) {
			int value;
			Load().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value) {
			Dictionary<string, int> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Application {
		internal static string levelToLoad;
		public static void LoadLevel(string name) { levelToLoad = name; }
		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	public class MonoBehaviour {
		public readonly AudioSource audio = new AudioSource();
		public readonly Transform transform = new Transform();
		readonly List<IEnumerator> routines = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext())
				routines.Add(routine);
		}

		internal void StepCoroutines() {
			foreach (IEnumerator routine in routines.ToList()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				if ((wait == null || Engine.time >= wait.resumeAt) && !routine.MoveNext())
					routines.Remove(routine);
			}
		}

		// Start, Update and OnGUI are private in the scripts: Unity calls them by name.
		internal void Send(string message) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	// The frame loop: the scene's scripts get Start once when it loads, then each frame Update, their
	// coroutines' next steps and OnGUI; a level asked for loads at the end of the frame.
	public static class Engine {
		public static Func<string, MonoBehaviour[]> scenes;
		public static MonoBehaviour[] scene;
		public static float time;
		public static int frame;
		public static bool quit;

		public static void Start(Func<string, MonoBehaviour[]> sceneBuilder, string firstScene) {
			scenes = sceneBuilder;
			time = 0;
			frame = 0;
			quit = false;
			Load(firstScene);
		}

		static void Load(string name) {
			Console.WriteLine("load scene \"" + name + "\"");
			scene = scenes(name);
			foreach (MonoBehaviour script in scene)
				script.Send("Start");
		}

		public static void Frame(Vector2? click, KeyCode? key) {
			GUI.click = click;
			Input.held = key;
			GUI.drawn.Clear();
			foreach (MonoBehaviour script in scene)
				script.Send("Update");
			foreach (MonoBehaviour script in scene)
				script.StepCoroutines();
			foreach (MonoBehaviour script in scene) {
				GUI.color = Color.white;
				script.Send("OnGUI");
			}
			time += Time.deltaTime;
			frame++;
			if (Application.levelToLoad != null) {
				string name = Application.levelToLoad;
				Application.levelToLoad = null;
				Load(name);
			}
		}
	}
}
