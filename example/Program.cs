// Plays the engine's part for the game's scripts: builds each scene with what Unity's inspector would
// set, then runs frames for the player's input read from standard input, one command a line.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	/// <summary>
	/// Printed when a line fits no command form; such a line runs no frame.
	/// </summary>
	const string usage = "commands: click X Y, key Escape, key Menu, kill, wait S, or an empty line for one frame";

	static readonly AudioClip click = new AudioClip { name = "click" };
	static readonly GUISkin skin = new GUISkin();

	/// <summary>
	/// Each call makes three fresh objects, of which only index 0 stays on. A new GameObject starts
	/// active and SetActive prints only on a change, so building the list prints, for example,
	/// "weapon 1 off" and "weapon 2 off".
	/// </summary>
	static GameObject[] Objects (string name) {
		GameObject[] objects = new GameObject[3];
		for (int i = 0; i < objects.Length; i++) {
			objects[i] = new GameObject(name + " " + i);
			objects[i].SetActive(i == 0);
		}
		return objects;
	}

	/// <summary>
	/// Called by Engine at start and on each level load. Every call builds new script instances, so
	/// only statics and PlayerPrefs carry over from one scene to the next.
	/// </summary>
	static MonoBehaviour[] Scene (string name) {
		switch (name) {
		case "language picker":
			return new MonoBehaviour[] { new main_menu { sond = click, customSkin = skin, audio = { clip = click } } };
		case "Main":
			return new MonoBehaviour[] { new main { sond = click, customSkin = skin, audio = { clip = click } } };
		case "start mission":
			// One instance serves two roles: killAllEnemies holds it, and it is also in the scene
			// list, so Engine sends it OnGUI.
			SceneFadeInOut fade = new SceneFadeInOut { fadeTexture = new Texture { name = "black" } };
			// Engine sends Update and OnGUI in this array order. Since the first button under a
			// click takes it, menu's buttons win a click over later scripts.
			return new MonoBehaviour[] {
				new menu { FPScontrol = new GameObject("player controller"), myCamera = new GameObject("menu camera"),
					ShoWeapons = Objects("preview"), weapons = Objects("weapon"), MaxWeapon = 2, customSkin = skin,
					pauseBT = new Texture { name = "pause" }, Lock = new Texture { name = "lock 100" },
					Lock2 = new Texture { name = "lock 300" }, audio = { clip = click } },
				new killAllEnemies { text = new Texture { name = "end english" }, text2 = new Texture { name = "end arabic" },
					enemies = 3, sceneFadeInOut = fade },
				fade,
				new rotate() };
		default:
			// "end", the credits scene, has no scripts here.
			return new MonoBehaviour[0];
		}
	}

	public static void Main () {
		// Lets float.TryParse read "0.5" and Rect print with a dot whatever the machine's locale.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Start(Scene, "language picker");
		// The line starts empty, so one frame runs before any input is read. During that frame a
		// saved language can already move on from the picker.
		string line = "";
		do {
			// A blank line gives no words and falls to case "".
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			Vector2? position = null;
			KeyCode? key = null;
			int frames = 1;
			switch (words.Length > 0 ? words[0] : "") {
			// A wrong word count or a number that won't parse falls to default.
			case "click" when words.Length == 3 && float.TryParse(words[1], out float x) && float.TryParse(words[2], out float y):
				position = new Vector2(x, y);
				break;
			case "key" when words.Length == 2 && Enum.TryParse(words[1], out KeyCode held):
				key = held;
				break;
			case "kill":
				// An enemy of the mission dies, as the enemies' own scripts would count it.
				killAllEnemies.killedEnemies += 1;
				break;
			case "wait" when words.Length == 2 && float.TryParse(words[1], out float seconds):
				// At 0.05 s a frame, "wait 7" runs 140 frames and "wait 0.5" runs 10. Zero or a
				// negative time runs none but still prints the frame.
				frames = (int)Math.Round(seconds / Time.deltaTime);
				break;
			case "":
				break;
			default:
				Console.WriteLine(usage);
				// In a do-while this goes to the loop test and reads the next line, with no frame
				// and no output.
				continue;
			}
			// The click or key goes to the first frame of a wait only. A quit stops the run early.
			for (int i = 0; i < frames && !Engine.quit; i++)
				Engine.Frame(i == 0 ? position : null, i == 0 ? key : null);
			// Frame clears GUI.drawn, so only the last frame's drawing is listed.
			Console.WriteLine("frame " + Engine.frame + ":");
			foreach (string drawn in GUI.drawn)
				Console.WriteLine("  " + drawn);
		} while (!Engine.quit && (line = Console.ReadLine()) != null);
	}
}
