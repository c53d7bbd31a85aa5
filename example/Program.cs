/*
 * Drives the main menu from the console. The scene from MenuScene.Build gets Start once, and then
 * each input line becomes one frame. The line "Escape" marks that key as released, a two-word line
 * sets a float preference, and any other non-empty line is sent as a menu method name. After that,
 * Update runs and the panel, best-time, scene, URL, sound and preference state is printed. The
 * loop stops at end of input or after Application.Quit.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

//does the engine's part: builds the menu scene, sends Start, then runs one frame for each line typed
var menu = MenuScene.Build();
// Set before Start is sent, because the tests show Start reads this flag.
MainMenuController_Script.isFromGamePlay = args.Contains("--from-gameplay");
bool quit = false;
// The flag is checked only at the top of the next pass, so the frame that quits still prints its
// state.
Application.quitting += () => quit = true;
menu.SendMessage("Start");
// Starting from an empty line runs one Update with no input before anything is read.
for (string line = ""; line != null && !quit; line = Console.ReadLine())
{
	var words = line.Split(' ');
	// Cleared every frame, so an Escape counts for a single Update only.
	Input.released.Clear();
	if (line == "Escape") Input.released.Add(KeyCode.Escape);
	else if (words.Length == 2) PlayerPrefs.SetFloat(words[0], float.Parse(words[1], CultureInfo.InvariantCulture));
	else if (line != "") menu.SendMessage(line);
	menu.SendMessage("Update");
	var sound = menu.startUpSoundController;
	Console.WriteLine($"menu {menu.menuPanel.activeSelf}, quit {menu.quitPanel.activeSelf}, highscore {menu.highscorePanel.activeSelf}; times {menu.scoretextlevel1.text} {menu.scoretextlevel2.text} {menu.scoretextlevel3.text} {menu.scoretextlevel4.text}");
	Console.WriteLine($"scene {Application.loadedLevelName}; url {Application.openedURL}; music {sound.musicSource.isPlaying}, button {sound.buttonSource.isPlaying}; Quit {PlayerPrefs.GetInt("Quit")}, Status {PlayerPrefs.GetString("Status")}");
}

//the menu scene as the scene file would hold it
public static class MenuScene
{
	public static MainMenuController_Script Build()
	{
		// Both audio sources sit on the sound controller's own object, separate from the menu's
		// object.
		var sound = new GameObject().AddComponent<StartUpSoundController_Script>();
		sound.musicSource = sound.gameObject.AddComponent<AudioSource>();
		sound.buttonSource = sound.gameObject.AddComponent<AudioSource>();
		sound.menuBGMusic = new AudioClip();
		sound.buttonSound = new AudioClip();
		var menu = new GameObject().AddComponent<MainMenuController_Script>();
		menu.menuPanel = new GameObject();
		menu.quitPanel = new GameObject();
		menu.highscorePanel = new GameObject();
		menu.scoretextlevel1 = new GameObject().AddComponent<Text>();
		menu.scoretextlevel2 = new GameObject().AddComponent<Text>();
		menu.scoretextlevel3 = new GameObject().AddComponent<Text>();
		menu.scoretextlevel4 = new GameObject().AddComponent<Text>();
		return menu;
	}
}
