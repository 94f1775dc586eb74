/*
 * Plays the first map, build index 4, through the example's commands and checks levels, scores and
 * saved preferences: kills that fill the level bar, finding the mate on levels 3 and 6, death and
 * respawn, and pausing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Hunt : Play
{
	[Fact]
	public void KillsFillTheBarAndCompleteTheLevel()
	{
		Open(4);
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));
		Assert.NotNull(Find("Lion"));
		Assert.Null(Find("Hare"));
		// kill sets health to 0; wait 0.1 runs 5 frames, enough for StatusC to hide the live Lion
		// so that Find returns its carcass.
		Do("kill Lion", "wait 0.1");
		Assert.Equal("ragdol", Find("Lion").tag);
		Do("wait 3");
		Assert.Null(Find("Lion"));
		Assert.Equal(300, PlayerPrefs.GetInt("Totalscore"));
		Assert.Equal("80%", Get<Text>("LevelText").text);
		// The second carcass gets its own 3 s, then the kill is counted and success shows 2 s later.
		Do("kill Crocodile", "wait 1");
		Assert.Equal("ragdol", Find("Crocodile").tag);
		Do("wait 4.1");
		Assert.NotNull(Find("Success"));
		Assert.Equal(900, PlayerPrefs.GetInt("Totalscore"));
		Do("wait 2");
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.NotNull(Find("Hare"));
	}

	[Fact]
	public void FindingTheMateCompletesLevel3()
	{
		Open(4, "Level=3", "StartLevel=2");
		Assert.False(Get<Image>("LevelBar").enabled);
		Do("wait 1.1");
		Assert.NotNull(Find("Info"));
		Do("move Tiger 5 0 -25");
		Assert.True(Get<Animation>("TigerMate").IsPlaying("walk"));
		// Tiger at (5, 0, -25) and mate at (0, 0, -30) give the offset (5, 0, 5), and atan2(5, 5)
		// is 45 degrees.
		Assert.Equal(45, Find("TigerMate").transform.localRotation.eulerAngles.y, 1);
		Assert.Equal(Find("Tiger").transform.position, Find("TigerMate").transform.position);
		Do("wait 6.1");
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void Level6NeedsTheMateWithin5()
	{
		Open(4, "Level=6", "StartLevel=2");
		Assert.NotNull(Find("TigerChild"));
		Assert.NotNull(Find("Elephant"));
		// At z -24 the tiger is 6 from the mate at z -30, so the level stays; at z -26 it is 4,
		// within 5.
		Do("move Tiger 0 0 -24", "wait 4.1");
		Assert.Equal(6, PlayerPrefs.GetInt("Level"));
		Do("move Tiger 0 0 -26", "wait 4.1");
		Assert.Equal(7, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void DeathRestartsAtTheSpawnAndANewLevelKeepsThePosition()
	{
		Open(4);
		Do("move Tiger 5 0 5", "kill Tiger", "wait 2.1");
		Assert.Contains("Interstitial: AdMob", Output);
		Assert.Equal(100, Get<StatusC>("Tiger").health);
		Assert.Equal(new Vector3(0, 0, 0), Find("Tiger").transform.position);
		Do("move Tiger 7 0 3", "click Gameplay CompleteMission");
		Assert.Equal(2, PlayerPrefs.GetInt("Level"));
		Assert.Equal(new Vector3(7, 0, 3), Find("Tiger").transform.position);
	}

	[Fact]
	public void PauseFreezesTimeAndResumeUndoesIt()
	{
		Open(4);
		Do("enter Boundary Tiger", "click Gameplay exit", "wait 2");
		// With timeScale 0 each frame adds no time, though wait 2 still runs 100 frames.
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Find("Pause"));
		Assert.NotNull(Find("BoundaryWarning"));
		Assert.Null(Find("LevelBar"));
		Assert.Null(Find("Controls"));
		Assert.False(Get<HealthBarC>("Tiger").enabled);
		Do("click Gameplay Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Find("Pause"));
		Assert.NotNull(Find("LevelBar"));
		Assert.True(Get<HealthBarC>("Tiger").enabled);
		Do("click Gameplay Furiouswolf", "click Gameplay mainmenu");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", Output);
		Assert.Equal(0, Application.loadedLevel);
	}
}
