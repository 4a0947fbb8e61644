/*
 * Each test writes saved values with Saved, hands Program.Main a script of command lines and reads
 * back everything it printed. The checks cover printed text, often with "\n" to fix the order of
 * lines, and values read back from PlayerPrefs or from static fields. Most tests reach the mission
 * through Mission and then act there. Static fields such as menu.EquibedGun and shoot_advanced.GUN
 * keep their values across calls to Play.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Plays the game through Program as it runs, input on standard input. The engine's statics are shared,
// so every test stays in this one class and they run one at a time.
public class GameTests {

	/// <summary>
	/// Two clicks, one frame each: the pause click that PauseMenuPausesResumesAndLeaves uses, then
	/// a click inside the pause window that leaves the weapon page up for the commands that follow.
	/// </summary>
	const string weaponPage = "click 100 75\nclick 1720 300\n";

	/// <summary>
	/// xUnit runs the constructor before each test. With the file gone, every GetInt returns 0
	/// until a key is saved.
	/// </summary>
	public GameTests () {
		File.Delete(PlayerPrefs.file);
	}

	/// <summary>
	/// Main returns when the input runs out or a script quits. Engine.Start resets time, frame and
	/// quit at each call.
	/// </summary>
	static string Play (string input) {
		StringWriter output = new StringWriter();
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main();
		return output.ToString();
	}

	/// <summary>
	/// Each SetInt reads and rewrites the whole file.
	/// </summary>
	static void Saved (int lang, int level, int score) {
		PlayerPrefs.SetInt("lang", lang);
		PlayerPrefs.SetInt("level", level);
		PlayerPrefs.SetInt("score", score);
	}

	// Continues the saved game from the main menu, then plays the commands in the mission.
	static string Mission (string commands) {
		// The first empty frame lets the saved language pass the picker, so this click lands in
		// Main. Every caller saves level 2, where the continue button is shown.
		return Play("click 960 198\n" + commands);
	}

	static string LastFrame (string output) {
		// Every run prints at least one frame header, because the first pass always runs a frame.
		return output.Substring(output.LastIndexOf("frame "));
	}

	[Fact]
	public void PickingEnglishStoresLang1AndOpensMain () {
		string output = Play("click 480 495\n");
		Assert.Equal(1, PlayerPrefs.GetInt("lang"));
		// The sound comes before the load because a requested level loads only at the end of the
		// frame.
		Assert.Contains("sound click\nload scene \"Main\"", output);
	}

	[Fact]
	public void PickingArabicStoresLang2AndASavedLanguageSkipsThePicker () {
		Play("click 1440 495\n");
		Assert.Equal(2, PlayerPrefs.GetInt("lang"));
		// With no input, the one frame loads Main straight from the saved language, with no click
		// sound.
		string output = Play("");
		Assert.Contains("load scene \"Main\"", output);
		Assert.DoesNotContain("sound", output);
	}

	[Fact]
	public void NewGameSavesLevel1AndScore0AndStartsTheMission () {
		Saved(1, 2, 120);
		Assert.Contains("load scene \"start mission\"", Play("click 960 341\n"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Equal(0, PlayerPrefs.GetInt("score"));
	}

	[Fact]
	public void ContinueShowsOnlyAboveLevel1AndStartsTheMission () {
		Saved(1, 1, 0);
		// "\n" gives two frames, so Main's first frame is drawn.
		Assert.DoesNotContain("\"continue\"", Play("\n"));
		Saved(2, 2, 0);
		string output = Mission("");
		Assert.Contains("button \"continueAR\"", output);
		Assert.Contains("load scene \"start mission\"", output);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void OptionsSwapTheMenuToThePickedLanguage () {
		Saved(1, 1, 0);
		// Options, a frame, the Arabic choice, then a frame, so the last frame shows the menu
		// redrawn.
		string output = Play("click 960 522\n\nclick 1280 450\n\n");
		Assert.Equal(2, PlayerPrefs.GetInt("lang"));
		Assert.Contains("button \"startAR\"", LastFrame(output));
	}

	[Fact]
	public void CreditsLoadEndAndQuitEndsTheGame () {
		Saved(1, 1, 0);
		Assert.Contains("load scene \"end\"", Play("click 1637 954\n"));
		string output = Play("click 960 658\nclick 960 341\n");
		Assert.Contains("quit", output);
		Assert.DoesNotContain("start mission", output);
	}

	[Fact]
	public void PauseMenuPausesResumesAndLeaves () {
		Saved(1, 2, 120);
		string output = Mission("click 100 75\n\nclick 1720 100\n\n");
		Assert.Contains("player controller off\nmenu camera on", output);
		Assert.Contains("label \"Score 120\"", output);
		Assert.Contains("menu camera off\nplayer controller on", output);
		Assert.DoesNotContain("window", LastFrame(output));
		Assert.Contains("menu camera on", Mission("key Escape\n"));
		Assert.Contains("menu camera on", Mission("key Menu\n"));
		// The part after the mission's load holds only the return to Main, not the first load from
		// the picker.
		Assert.Contains("load scene \"Main\"", Mission("click 100 75\nclick 1720 580\n").Split("start mission")[1]);
		Assert.Contains("quit", Mission("click 100 75\nclick 1720 787\n"));
	}

	[Fact]
	public void WeaponMenuBrowsesWithinTheWeaponsAndLocksByScore () {
		Saved(1, 2, 100);
		// Score 100 shows equip at the first weapon. Three steps right show the 300 lock without
		// equip.
		Assert.Contains("button \"equip\"", LastFrame(Mission(weaponPage + "click 120 427\n\n")));
		string output = Mission(weaponPage + "click 1720 427\nclick 1720 427\nclick 1720 427\n\n");
		Assert.Contains("texture [lock 300]", LastFrame(output));
		Assert.DoesNotContain("button \"equip\"", LastFrame(output));
		Saved(2, 2, 0);
		Assert.Contains("button \"comment Arabic\"", LastFrame(Mission(weaponPage + "click 1720 427\n\n")));
	}

	[Fact]
	public void EquippingSetsTheGunAndLeavesOnlyThatWeaponActive () {
		Saved(1, 2, 300);
		// Score 300 unlocks weapon 2. Equipping prints its toggle on this scene's fresh objects.
		string output = Mission(weaponPage + "click 1720 427\nclick 1720 427\nclick 1720 967\n\n");
		Assert.Contains("weapon 0 off\nweapon 2 on", output);
		Assert.Equal(2, menu.EquibedGun);
		Assert.Equal(2, shoot_advanced.GUN);
		Assert.Contains("button \"weapon\"", LastFrame(output));
		Mission(weaponPage + "click 1720 427\nclick 1720 967\n");
		Assert.Equal(1, menu.EquibedGun);
		Assert.Equal(0, shoot_advanced.GUN);
		// Equipping with no browsing gives 0, even though the last run left 1 in the static.
		Mission(weaponPage + "click 1720 967\n");
		Assert.Equal(0, menu.EquibedGun);
	}

	[Fact]
	public void BackAndEscapeLeaveTheWeaponPageStillPaused () {
		Saved(2, 2, 0);
		string output = Mission(weaponPage + "\nclick 1720 100\n\n");
		Assert.Contains("button \"weapon Arabic\"", LastFrame(output));
		// After the weapon page opened, the player controller is never switched back on.
		Assert.DoesNotContain("player controller on", output.Split("menu camera on")[1]);
		Assert.Contains("button \"weapon Arabic\"", LastFrame(Mission(weaponPage + "\nkey Escape\n\n")));
	}

	[Fact]
	public void KillingAllEnemiesShowsTheEndThenSavesLevel3FadesAndLoadsEnd () {
		Saved(2, 2, 0);
		// "kill" also runs a frame. Seven seconds show the end texture and save level 3 before any
		// black fade is drawn. Eleven seconds reach the fade and the load of "end".
		string output = Mission("kill\nkill\nkill\nwait 7\n");
		Assert.Contains("texture [end arabic]", output);
		Assert.Equal(3, PlayerPrefs.GetInt("level"));
		Assert.DoesNotContain("[black]", output);
		Saved(1, 2, 0);
		output = Mission("kill\nkill\nkill\nwait 9\nwait 2\n");
		Assert.Contains("texture [end english]", output);
		Assert.Contains("texture [black]", output.Split("load scene \"end\"")[0]);
	}

	[Fact]
	public void OneKillShortTheMissionGoesOn () {
		Saved(1, 2, 0);
		string output = Mission("kill\nkill\nwait 11\n");
		Assert.DoesNotContain("[end english]", output);
		Assert.DoesNotContain("load scene \"end\"", output);
		Assert.Equal(2, PlayerPrefs.GetInt("level"));
	}

	[Fact]
	public void RotateTurns2000DegreesASecondAboutY () {
		Saved(1, 2, 0);
		Mission("wait 0.5\n");
		// 10 frames at 100 degrees each make 1000. Rotate wraps at 360, so y is 280.
		Assert.Equal(1000 % 360, Engine.scene.OfType<rotate>().Single().transform.eulerAngles.y, 2);
	}
}
