/*
 * Plays scene 4 through text commands and checks the results on components, animations, audio
 * clips and the game's static flags. Each test first calls Open, which clears the prefs and resets
 * the static flags; without it, state from the previous test would carry over. The tests run one
 * at a time because the engine and those flags are static. The ranges in the asserts are tied to
 * the waits before them, so changing gameplay rates moves them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class World : Play
{
	[Fact]
	public void EatingACarcassRestoresHealth()
	{
		Open(4);
		Do("kill Lion", "move Tiger 1 0 37");
		var carcass = Find("Lion");
		Assert.NotNull(Find("EatButton"));
		Do("down EatButton", "wait 0.2");
		// This range is the fill after 0.2 seconds of holding. A faster or slower fill breaks both
		// this check and the one after the next wait.
		Assert.InRange(Get<Image>("EatButton").fillAmount, 0.5f, 0.6f);
		Assert.True(Get<AudioSource>("EatButton").isPlaying);
		// The meal ends while the button is still held, once the fill passes 0.7.
		Do("wait 0.2");
		Assert.True(carcass.GetComponent<Rigidbody>().useGravity);
		// Health is checked as exactly 120, so the tiger's starting health and what a meal adds
		// must stay in step.
		Assert.Equal(120, Get<StatusC>("Tiger").health);
		Do("up EatButton", "wait 1");
		// A destroyed Unity object converts to false, so this passes once the carcass has been
		// removed.
		Assert.False(carcass);
		Do("kill Crocodile", "move Tiger 10 0 20");
		// The tiger now stands away from the new carcass, and no eat button may appear.
		Assert.Null(Find("EatButton"));
	}

	[Fact]
	public void PickingOnLevel5RemovesTheCarcass()
	{
		// "Level=5" and "StartLevel=2" are numbers, so Open stores them with SetInt.
		Open(4, "Level=5", "StartLevel=2");
		Do("kill Hare", "move Tiger -70 0 37");
		var carcass = Find("Hare");
		Assert.NotNull(Find("PickButton"));
		Assert.Null(Find("EatButton"));
		Do("down PickButton", "wait 0.2");
		Assert.InRange(Get<Image>("PickButton").fillAmount, 0.25f, 0.4f);
		// Held past 0.9 the gauge empties, and after the release it stays empty.
		Do("wait 0.5", "up PickButton", "wait 0.1");
		Assert.Equal(0, Get<Image>("PickButton").fillAmount);
		Do("wait 1");
		Assert.False(carcass);
		Assert.True(eatgameplay.deadEnemy);
	}

	[Fact]
	public void DrinkingWhileTheWaterButtonIsHeldRaisesMana()
	{
		Open(4);
		Do("enter Water Tiger");
		Assert.NotNull(Find("WaterButton"));
		Get<StatusC>("Tiger").mana = 50;
		Do("down WaterButton", "wait 1");
		Assert.True(Get<Animation>("TigerModel").IsPlaying("Eating"));
		// Mana rises from 50 to between 53 and 53.1 during one second of holding.
		Assert.InRange(Get<StatusC>("Tiger").mana, 53, 53.1f);
		Do("up WaterButton", "wait 1");
		// The value is unchanged after release, so drinking counts only while the button is held.
		Assert.InRange(Get<StatusC>("Tiger").mana, 53, 53.1f);
		Do("leave Water Tiger");
		Assert.Null(Find("WaterButton"));
	}

	[Fact]
	public void DenPanelSleepStayAndSit()
	{
		Open(4);
		Do("enter DenEntrance Tiger");
		Assert.NotNull(Find("DenPanel"));
		Do("click Den sleep");
		Assert.Null(Find("Controls"));
		Assert.True(Get<Animation>("TigerMate").IsPlaying("Rest"));
		Assert.False(Get<AIfriendC>("TigerChild").enabled);
		Assert.False(Get<PlayerAnimationC>("Tiger").enabled);
		// A second sleep click undoes the first and restores the controls and AI.
		Do("click Den sleep");
		Assert.NotNull(Find("Controls"));
		Assert.True(Get<Animation>("TigerChild").IsPlaying("butting_heads"));
		Assert.True(Get<AIfriendC>("TigerChild").enabled);
		Assert.True(Get<PlayerAnimationC>("Tiger").enabled);
		Do("click Den stayinDen");
		Assert.True(Get<Animation>("TigerMate").IsPlaying("butting_heads"));
		Assert.True(Get<Animation>("TigerChild").IsPlaying("Rest"));
		Assert.False(Get<AIfriendC>("TigerMate").enabled);
		// Two SitinDen clicks leave the mate's AI enabled again.
		Do("click Den SitinDen", "click Den SitinDen");
		Assert.True(Get<Animation>("TigerMate").IsPlaying("butting_heads"));
		Assert.True(Get<AIfriendC>("TigerMate").enabled);
		Do("leave DenEntrance Tiger");
		Assert.Null(Find("DenPanel"));
	}

	[Fact]
	public void BoundaryWarnsForASecond()
	{
		Open(4);
		Do("enter Boundary Tiger");
		Assert.NotNull(Find("BoundaryWarning"));
		Assert.True(collide.boundry);
		Do("wait 1");
		Assert.Null(Find("BoundaryWarning"));
	}

	[Fact]
	public void EnergyFuelsThePlayer()
	{
		Open(4);
		Assert.False(energy.fuel);
		Do("enter Energy Tiger");
		Assert.True(energy.fuel);
	}

	[Fact]
	public void HuntersCloseInWithTheirSounds()
	{
		Open(4);
		Do("wait 0.1");
		// The short wait lets the camera's clip be set before it is read.
		Assert.Equal("naturesounds 1", Get<AudioSource>("SceneCam").clip.name);
		Do("move Tiger 0 0 30");
		Assert.True(Get<PatrollingAiC>("Lion").Run);
		Assert.True(Get<ownPatrollingAi>("Crocodile").Run);
		Assert.Equal("AttackSound", Get<AudioSource>("SceneCam").clip.name);
		Assert.True(Get<AudioSource>("Lion").isPlaying);
		Do("move Tiger 0 0 0");
		Assert.False(Get<PatrollingAiC>("Lion").Run);
		Assert.False(Get<ownPatrollingAi>("Crocodile").Run);
		Assert.Equal("naturesounds 1", Get<AudioSource>("SceneCam").clip.name);
		Do("move Tiger -40 0 5");
		Assert.True(Get<AudioSource>("Jackal").isPlaying);
		Do("wait 2");
		Assert.False(Get<AudioSource>("Jackal").isPlaying);
	}

	[Fact]
	public void PropsTurnAboutY()
	{
		Open(4);
		float before = Find("Windmill").transform.localRotation.eulerAngles.y;
		Do("wait 1");
		// The last argument is the number of decimal places compared, so 44.96 to 45.04 passes.
		Assert.Equal(45, Find("Windmill").transform.localRotation.eulerAngles.y - before, 1);
	}
}
