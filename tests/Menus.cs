/*
 * Drives the menu scenes, build indexes 0 to 3, through the example's commands: the main menu's
 * ads, sound, quit and links, name entry, map choice with its price and rewarded video, and the
 * loading bar.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Menus : Play
{
	[Fact]
	public void PlayShowsAnAdAndOpensNameEntry()
	{
		Open(0);
		Do("click Menu PlayGame");
		Assert.Contains("Interstitial", Output);
		// Build index 1 is the Board name entry.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes()
	{
		Open(0);
		Do("click Menu triggerAudio");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("off", Get<Image>("Volume").sprite.name);
		Do("click Menu triggerAudio");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("on", Get<Image>("Volume").sprite.name);
	}

	[Fact]
	public void QuitGoesThroughTheRatingPrompt()
	{
		Open(0);
		Do("click Menu ExitGame");
		Assert.NotNull(Find("RateUs"));
		Assert.Null(Find("Mainmenu"));
		Assert.False(Get<Button>("Play").enabled);
		Do("click Menu noRate");
		Assert.NotNull(Find("QuitMenu"));
		Do("click Menu NoPress");
		Assert.NotNull(Find("Mainmenu"));
		Assert.True(Get<Button>("Play").enabled);
		Do("click Menu YesPress");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void RateAndMoreAppsOpenTheirAddresses()
	{
		Open(0);
		Do("click Menu rateWindow", "click Menu moreApps");
		Assert.Contains("OpenURL market://details?id=" + allAds.PACKAGE_NAME, Output);
		Assert.Contains("OpenURL " + allAds.MORE_APPS_URL, Output);
	}

	[Fact]
	public void NameEntryShowsTheSavedNameOnceAndSavesOnlyANewOne()
	{
		Open(1, "stringToEdit=Sam");
		Assert.Equal("Sam", Get<InputField>("Name").text);
		// type with no text sets the field to an empty string.
		Do("type Name", "click Board show");
		Assert.Equal("", Get<InputField>("Name").text);
		Assert.Equal("Sam", PlayerPrefs.GetString("stringToEdit"));
		Assert.Equal(1, Application.loadedLevel);
		Do("type Name Kim", "click Board show");
		Assert.Equal("Kim", PlayerPrefs.GetString("stringToEdit"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SafariIsChosenAndKeptFromRunToRun()
	{
		Open(2);
		Assert.Equal("0", Get<Text>("Score").text);
		Do("click Maps safari");
		Assert.Equal(3, Application.loadedLevel);
		// The prefs file holds one key, a tab and its value per line.
		Assert.Contains("SceneSelection\tM1", File.ReadAllText(PlayerPrefs.file));
	}

	[Fact]
	public void JungleUnlocksAt5000AndChargesOnce()
	{
		Open(2, "Totalscore=6000");
		Assert.Null(Find("Lock"));
		Assert.Null(Find("Price"));
		Do("click Maps jungle");
		Assert.Equal("M2", PlayerPrefs.GetString("SceneSelection"));
		// 6000 less the 5000 price leaves 1000.
		Assert.Equal(1000, PlayerPrefs.GetInt("Totalscore"));
		Assert.Equal(3, Application.loadedLevel);
		// Reopens the selection scene directly; choosing jungle a second time costs nothing more.
		Engine.Load(2);
		Do("click Maps jungle");
		Assert.Equal(1000, PlayerPrefs.GetInt("Totalscore"));
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void JungleBelow5000AsksForAVideo()
	{
		Open(2, "Totalscore=4000");
		Assert.NotNull(Find("Lock"));
		Do("click Maps jungle");
		Assert.NotNull(Find("WatchVideo"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void AWatchedVideoAdds1000()
	{
		Open(2);
		Do("click Maps jungle", "click Maps watchVideo");
		Assert.Contains("Advertisement rewardedVideo", Output);
		Assert.Equal(1000, PlayerPrefs.GetInt("Totalscore"));
		Assert.Null(Find("WatchVideo"));
		Do("click Maps jungle", "click Maps NowatchVideo");
		Assert.Equal(1000, PlayerPrefs.GetInt("Totalscore"));
		Assert.Null(Find("WatchVideo"));
	}

	[Fact]
	public void LoadingFillsThenOpensTheChosenMap()
	{
		Open(3, "SceneSelection=M2");
		Do("wait 1");
		// wait 1 runs 50 frames; the bar is then about half full.
		Assert.InRange(Get<Image>("ProgressBar").fillAmount, 0.49f, 0.52f);
		Assert.Equal(3, Application.loadedLevel);
		Do("wait 1");
		// Build index 5 is M2.
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void LoadingWithNoMapChosenStartsNoLoad()
	{
		Open(3);
		Do("wait 3");
		Assert.Equal(3, Application.loadedLevel);
		// The full bar has no load to activate.
		Assert.DoesNotContain("NullReferenceException", Output);
	}

	[Fact]
	public void CommandsSayWhatTheyCannotReach()
	{
		Open(0);
		// Board is not in the main menu scene, and no script on Menu has a method named Fly.
		Do("click Board show", "click Menu Fly");
		Assert.Contains("no active object Board", Output);
		Assert.Contains("Menu has no Fly", Output);
	}
}
