/*
 * Checks the main menu with xUnit: each test builds a fresh scene, starts it, then calls menu
 * methods or sends Update and asserts on panels, timeScale, preferences, the recorded scene and
 * URL, and the audio sources. Preferences, Input.released, the Application fields, Network.player
 * and isFromGamePlay are static and shared across tests, so a test sets each value it depends on
 * first.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Build and then Start, the same order the console host uses before its first frame.
	/// </summary>
	static MainMenuController_Script Open()
	{
		var menu = MenuScene.Build();
		menu.SendMessage("Start");
		return menu;
	}

	[Fact]
	public void OpeningShowsOnlyTheMainPanelAtFullSpeed()
	{
		// Both values are set wrong before Start, so the asserts show that Start itself restores
		// them.
		Time.timeScale = 0;
		var menu = MenuScene.Build();
		menu.menuPanel.SetActive(false);
		menu.SendMessage("Start");
		Assert.Equal(1, Time.timeScale);
		Assert.True(menu.menuPanel.activeSelf);
		Assert.False(menu.quitPanel.activeSelf);
		Assert.False(menu.highscorePanel.activeSelf);
	}

	[Fact]
	public void BackKeyOpensTheQuitScreenAndItsAnswers()
	{
		var menu = Open();
		// Reset first because the preference may be left over from another test.
		PlayerPrefs.SetInt("Quit", 0);
		Input.released.Add(KeyCode.Escape);
		menu.SendMessage("Update");
		Assert.False(menu.menuPanel.activeSelf);
		Assert.True(menu.quitPanel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Quit"));
		// A second Update with Escape still released must leave the quit screen open.
		menu.SendMessage("Update");
		Input.released.Clear();
		Assert.True(menu.quitPanel.activeSelf);
		menu.QuitNo();
		Assert.True(menu.menuPanel.activeSelf);
		Assert.False(menu.quitPanel.activeSelf);
		bool quit = false;
		Application.quitting += () => quit = true;
		menu.QuitYes();
		Assert.True(quit);
	}

	[Fact]
	public void HighscorePanelOpensAndCloses()
	{
		var menu = Open();
		menu.openwinpanel();
		Assert.True(menu.highscorePanel.activeSelf);
		menu.closewinpanel();
		Assert.False(menu.highscorePanel.activeSelf);
	}

	[Fact]
	public void RaceLoadsTheGarage()
	{
		Open().RaceB();
		Assert.Equal("carGarageScene", Application.loadedLevelName);
	}

	[Fact]
	public void MoreAndRateOpenTheirPages()
	{
		var menu = Open();
		menu.MoreB();
		Assert.Equal("https://play.google.com/store/apps/developer?id=Example+Studio", Application.openedURL);
		menu.RateB();
		Assert.Equal("https://play.google.com/store/apps/details?id=com.examplestudio.racing.formula.tracks.cars", Application.openedURL);
	}

	[Fact]
	public void SignOutStoresAnInternetIssueOnlyWithoutNetwork()
	{
		var menu = Open();
		PlayerPrefs.SetString("Status", "");
		Network.player.ipAddress = "10.1.2.3";
		menu.signoutwalakam();
		Assert.Equal("", PlayerPrefs.GetString("Status"));
		Network.player.ipAddress = "0.0.0.0";
		menu.signoutwalakam();
		Assert.Equal("Internet Issue", PlayerPrefs.GetString("Status"));
	}

	[Fact]
	public void OpeningAfterGameplayPlaysTheMenuMusicOnce()
	{
		// After the first Start the flag reads false, so the second Open plays no music.
		MainMenuController_Script.isFromGamePlay = true;
		var sound = Open().startUpSoundController;
		Assert.True(sound.musicSource.isPlaying);
		Assert.Same(sound.menuBGMusic, sound.musicSource.clip);
		Assert.False(MainMenuController_Script.isFromGamePlay);
		Assert.False(Open().startUpSoundController.musicSource.isPlaying);
	}

	[Fact]
	public void HelpPlaysTheButtonSound()
	{
		var menu = Open();
		menu.HelpB();
		Assert.True(menu.startUpSoundController.buttonSource.isPlaying);
	}

	[Fact]
	public void OptionsPlaysTheButtonSoundAndLoadsTheSoundSettings()
	{
		var menu = Open();
		menu.OptionsB();
		Assert.True(menu.startUpSoundController.buttonSource.isPlaying);
		Assert.Equal("settingsSoundMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BestTimesShowMinutesSecondsAndHundredths()
	{
		var menu = Open();
		// 75.4 seconds stored for "temp11" is expected to show on level 1 as "1:15:40", and an
		// unset level as "0:00:00".
		PlayerPrefs.SetFloat("temp11", 75.4f);
		menu.SendMessage("Update");
		Assert.Equal("1:15:40", menu.scoretextlevel1.text);
		Assert.Equal("0:00:00", menu.scoretextlevel3.text);
	}
}
