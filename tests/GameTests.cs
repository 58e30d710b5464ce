/*
 * xUnit tests that drive the game through Engine frames, one typed input line per frame, and check
 * console text, audio state, PlayerPrefs and which scene objects are live. Each test sends Console
 * output to its own StringWriter, so assertions read only what the game wrote. The constructor
 * resets the static state the tests share before any Engine is built. InMenu runs the start-up
 * frame and one more so that the main menu has started, then clears the captured text.
 */
using System.IO;
using System.Linq;
using com.apperhand.unity.wrapper;
using com.unity3d.player;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time over the shared static state.
public class GameTests
{
	// Clicks in screen pixels on the 1080x1920 screen, inside the buttons' 480x800 design rects.
	const string Play = "click 675 1529", HighScore = "click 160 1779", ToggleSound = "click 414 1779", Rate = "click 669 1779", MoreGames = "click 923 1779", Back = "click 232 218";
	readonly StringWriter output = new StringWriter();

	public GameTests()
	{
		// Console is process-wide, so it must be redirected before any Engine writes.
		System.Console.SetOut(output);
		MenuScene.isPlayingBtn = false;
		// No KeepIn call is made here, so prefs live in memory only and are emptied for each test.
		PlayerPrefs.DeleteAll();
		StartAppWrapper.initialisedFor = null;
	}

	/// <summary>
	/// The controller must outlive level loads, since tests read it after mainMenu has loaded.
	/// </summary>
	static StartUpSoundController_Script Sound => (StartUpSoundController_Script)Object.FindObjectOfType(typeof(StartUpSoundController_Script));
	static AudioSource Effects => StartUpSoundController_Script.buttonSound;

	/// <summary>
	/// Non-kept objects are removed on a load, so this shows which scene is current.
	/// </summary>
	static bool Loaded<T>() => Object.FindObjectOfType(typeof(T)) != null;

	Engine InMenu()
	{
		var engine = new Engine();
		// The first frame only asks for mainMenu; this frame runs Start on the menu objects.
		engine.Frame("");
		output.GetStringBuilder().Clear();
		return engine;
	}

	[Fact]
	public void StartUpSetsTheMusicAndLoadsTheMainMenuAndALaterStartKeepsThePrefs()
	{
		new Engine();
		Assert.True(Sound.bgMusic.loop);
		Assert.Equal((0.05f, "menu", 1f), (Sound.bgMusic.volume, Sound.bgMusic.clip.name, Effects.volume));
		Assert.Equal(0.05f, PlayerPrefs.GetFloat("soundVolume"));
		Assert.EndsWith("Loading level mainMenu\n", output.ToString());
		Assert.True(Loaded<MenuScene>());
		// PlayerPrefs is static and is not cleared by a new Engine, so the second start-up reads
		// these values.
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetFloat("soundVolume", 0.25f);
		PlayerPrefs.SetFloat("FXVolume", 0f);
		new Engine();
		Assert.Equal((0.25f, 0f, 1), (Sound.bgMusic.volume, Effects.volume, PlayerPrefs.GetInt("sound")));
	}

	[Fact]
	public void FirstMenuEntryTurnsTheSoundUpAndALaterOneLeavesIt()
	{
		var engine = InMenu();
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal((0.25f, 1f), (Sound.bgMusic.volume, Effects.volume));
		Assert.True(Sound.bgMusic.isPlaying);
		Assert.Equal("main menu", Sound.bgMusic.clip.name);
		// Mute, visit the high scores, come back, then run one frame so the new menu starts.
		foreach (var line in new[] { ToggleSound, HighScore, Back, "" })
			engine.Frame(line);
		Assert.Equal((0f, 0f), (Sound.bgMusic.volume, Effects.volume));
	}

	[Fact]
	public void PlayShowsTheLoadingOverlayAndAsksForTheGameplay()
	{
		var engine = InMenu();
		// This point hits no button, so only the background box is written.
		engine.Frame("click 10 10");
		Assert.Equal("GUI.Box drawn with skin main menu\n", output.ToString());
		engine.Frame(Play);
		// Select_Scene is not among Engine's scenes, so the host reports it and the menu stays.
		Assert.EndsWith("PlayOneShot: button at volume 1\nGUI.Box drawn with skin loading\nLevel 'Select_Scene' is not in this build; the scene stays\n", output.ToString());
	}

	[Fact]
	public void MoreGamesOpensTheStoreRateHidesTheMenuAndEscapeQuits()
	{
		var engine = InMenu();
		engine.Frame(MoreGames);
		Assert.Contains("Application.OpenURL https://play.google.com/store/apps/developer?id=Example+Studio\n", output.ToString());
		engine.Frame(Rate);
		output.GetStringBuilder().Clear();
		// After Rate, Play draws only the background box.
		engine.Frame(Play);
		Assert.Equal("GUI.Box drawn with skin main menu\n", output.ToString());
		engine.Frame("key Escape");
		Assert.True(Application.quit);
	}

	[Fact]
	public void SoundToggleMutesAndRestoresMusicAndEffects()
	{
		var engine = InMenu();
		engine.Frame(ToggleSound);
		Assert.Equal((0f, 0f), (Sound.bgMusic.volume, Effects.volume));
		Assert.True(PlayerPrefs.HasKey("FXVolume"));
		Assert.Equal((0f, 0f), (PlayerPrefs.GetFloat("soundVolume"), PlayerPrefs.GetFloat("FXVolume")));
		engine.Frame(ToggleSound);
		Assert.Equal((0.25f, 1f), (Sound.bgMusic.volume, Effects.volume));
		Assert.Equal((0.25f, 1f), (PlayerPrefs.GetFloat("soundVolume"), PlayerPrefs.GetFloat("FXVolume")));
	}

	[Fact]
	public void HighScoresAreListedHighestFirstAndBackOrEscapeReturnToTheMenu()
	{
		var engine = InMenu();
		string[] names = { "Ann", "Bob", "Cy" };
		for (int i = 0; i < 3; i++)
		{
			PlayerPrefs.SetString("HighScore" + i + "name", names[i]);
			PlayerPrefs.SetInt("HighScore" + i + "score", new[] { 100, 300, 200 }[i]);
		}
		// Index 3 has no score, so the list stops there and this entry is never read.
		PlayerPrefs.SetInt("HighScore4score", 999);
		engine.Frame(HighScore);
		output.GetStringBuilder().Clear();
		engine.Frame("");
		// Substring(16) strips "GUILayout.Label "; empty header labels are not written.
		var labels = output.ToString().Split('\n').Where(l => l.StartsWith("GUILayout.Label ")).Select(l => l.Substring(16));
		// Scores 100, 300 and 200 sort to 300, 200, 100 with their names.
		Assert.Equal(new[] { "Bob", "300", "Cy", "200", "Ann", "100" }, labels);
		engine.Frame(Back);
		Assert.True(Loaded<MenuScene>());
		engine.Frame(HighScore);
		Assert.True(Loaded<HighScoreTest>());
		engine.Frame("key Escape");
		Assert.True(Loaded<MenuScene>());
	}

	[Fact]
	public void StartUpInitialisesTheAdSdkWithTheCurrentActivity()
	{
		new Engine();
		// The activity object is unwrapped from its AndroidJavaObject before the wrapper gets it.
		Assert.Same(UnityPlayer.currentActivity, StartAppWrapper.initialisedFor);
	}

	[Fact]
	public void ControllerSwapsAndPausesTheMusicAndPlaysEffects()
	{
		InMenu();
		foreach (var message in new[] { "setGamePlayBGMusic", "pauseGamePlayBGMusic", "setMenuBGMusic", "pauseMainMenuBGMusic", "pauseMainMenuBGMusic", "playOvertackeSound", "playCollisionSound" })
			Sound.SendMessage(message);
		// The second pauseMainMenuBGMusic adds no line; music is at 0.25 because InMenu raised it.
		Assert.Equal("AudioSource Stop: main menu at volume 0.25\nAudioSource Play: gameplay at volume 0.25\nAudioSource Stop: gameplay at volume 0.25\n"
			+ "AudioSource Play: menu at volume 0.25\nAudioSource Stop: menu at volume 0.25\n"
			+ "AudioSource PlayOneShot: overtake at volume 1\nAudioSource PlayOneShot: collide at volume 1\n", output.ToString());
	}
}
