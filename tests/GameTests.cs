using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the scenes through the example's commands, with saved progress emptied first.
/// </summary>
public abstract class SceneTests
{
	protected StringWriter console = new StringWriter();

	protected SceneTests()
	{
		PlayerPrefs.DeleteAll();
		Engine.quit = false;
		Console.SetOut(console);
		// The log leaves out a message equal to the one before it, so each test starts after another.
		Debug.Log(GetType().Name);
	}

	protected static string Run(params string[] lines)
	{
		return string.Join(Environment.NewLine, lines.Select(Example.Run));
	}

	protected static string Levels(int from, string name, int to)
	{
		return string.Join(", ", Enumerable.Range(from, to - from + 1).Select(i => name + i));
	}
}

public class GameTests : SceneTests
{
	static soldiger Soldier(int k)
	{
		return UnityEngine.Object.FindObjectsOfType<soldiger>()[k - 1];
	}

	[Fact]
	public void MenuUnlocksTheSavedLevels()
	{
		string screen = Example.Start("MainMenu");
		Assert.Equal(1, PlayerPrefs.GetInt("DayLevels"));
		Assert.Contains("disabled: " + Levels(2, "Level", 10) + " | locks: " + Levels(2, "Lock", 10), screen);

		PlayerPrefs.SetInt("DayLevels", 4);
		screen = Example.Start("MainMenu");
		Assert.Contains("disabled: " + Levels(5, "Level", 10) + " | locks: " + Levels(5, "Lock", 10), screen);
	}

	[Fact]
	public void MenuSwitchesPanelsAndIgnoresLockedLevels()
	{
		Example.Start("MainMenu");
		string selection = Run("click Play");
		Assert.Contains("panels: LevelSelectionPanel |", selection);
		Assert.Equal(selection, Run("click Level2"));
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains("panels: MainMenuPanel |", Run("click Back"));
	}

	[Fact]
	public void LevelCountsDownAndFailsWhenTimeRunsOut()
	{
		PlayerPrefs.SetInt("DayLevels", 3);
		Example.Start("MainMenu");
		UIPanel loading = GameObject.Find("LoadingPanelPanel").GetComponent<UIPanel>();
		string screen = Run("click Level3");
		Assert.Equal(1, loading.alpha);
		Assert.StartsWith("Level3 | timeScale 1 | panels: ButtonsPanels | Timer: 04:59:98 | Kills: 9/0 |", screen);
		Assert.Contains("Timer: 04:58:98 |", Run("wait 1"));

		Example.Start("Level1");
		screen = Run("wait 200");
		Assert.StartsWith("Level1 | timeScale 0 | panels: MissionFailedPanel |", screen);
		// The failure shows one interstitial, even when the ad service has another ready.
		Debug.Log("failed");
		Ads_Manager.ADMOB_INT_REQUEST();
		Run("wait 1");
		Assert.EndsWith("failed" + Environment.NewLine, console.ToString());
	}

	[Fact]
	public void KillingFiveSoldiersCompletesLevelOne()
	{
		Example.Start("Level1");
		for (int k = 2; k <= 6; k++)
		{
			Run("face Soldier " + k, "shoot 500");
		}
		Assert.Contains("Kills: 5/5 |", Run("wait 4.9"));
		Assert.Equal(2, PlayerPrefs.GetInt("DayLevels"));
		Assert.StartsWith("Level1 | timeScale 0 | panels: MissionCompletePanel |", Run("wait 0.1"));
		Assert.Contains("disabled: " + Levels(3, "Level", 10) + " |", Run("click MainMenu"));
	}

	[Theory]
	[InlineData(2, 7)]
	[InlineData(3, 9)]
	[InlineData(4, 10)]
	public void KillingEverySoldierUnlocksTheNextLevel(int level, int total)
	{
		Example.Start("Level" + level);
		for (int k = 2; k <= total + 1; k++)
		{
			Run("face Soldier " + k, "shoot 500");
		}
		Assert.Contains("Kills: " + total + "/" + total + " |", Run("wait 0.1"));
		Assert.Equal(level + 1, PlayerPrefs.GetInt("DayLevels"));
	}

	[Fact]
	public void LevelButtonsPauseRestartAndMove()
	{
		Example.Start("Level1");
		Assert.Contains("timeScale 0 | panels: MissionPausedPanel |", Run("click Pause"));
		Assert.Equal("The player is not active.", Run("shoot 500"));
		Assert.Contains("timeScale 1 | panels: ButtonsPanels |", Run("click Resume"));
		Assert.Contains("Kills: 5/1 |", Run("face Soldier 2", "shoot 500"));
		Assert.Contains("Kills: 5/0 | Health: 100 | soldiers: 6", Run("click Restart"));
		Assert.StartsWith("Level2 |", Run("click Next"));
		Assert.StartsWith("MainMenu |", Run("click MainMenu"));
		Run("click Rate", "click MoreGames");
		Example.Start("Level1");
		Run("click Rate", "key Escape");
		Assert.True(Engine.quit);
		Assert.Contains("OpenURL market://details?id=com.dornezo.jailbreakoutstrike", console.ToString());
		Assert.Contains("OpenURL market://search?q=pub:DorneZo+Games", console.ToString());
		Assert.Contains("OpenURL market://details?id=com.example.prisongame", console.ToString());
	}

	[Fact]
	public void InstructionTriggerShowsTheMissionOnce()
	{
		Example.Start("Level1");
		Assert.Contains("timeScale 0 | panels: MissionInstructionPanel |", Run("touch InstructionTrigger"));
		Assert.Equal("There is no InstructionTrigger here.", Run("touch InstructionTrigger"));
		Assert.Contains("timeScale 1 | panels: ButtonsPanels |", Run("click InstructionNext"));
	}

	[Fact]
	public void SoldierDiesOnceAndIsRemoved()
	{
		Example.Start("Level1");
		soldiger soldier = Soldier(2);
		Run("face Soldier 2", "shoot 500", "shoot 500");
		Assert.Contains("Kills: 5/1 | Health: 100 | soldiers: 5", Run("wait 4.9"));
		Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(i => soldier.transform.GetChild(i).gameObject.activeSelf));
		Run("wait 0.1");
		Assert.Equal(5, UnityEngine.Object.FindObjectsOfType<soldiger>().Length);
	}

	[Fact]
	public void AlertedSoldierShootsThePlayerToFailure()
	{
		Example.Start("Level1");
		Collider door = GameObject.Find("Door").GetComponent<Collider>();
		Soldier(1).ReceiveDamage(new TPSA_Damage { Damage = 500, collider = door });
		Assert.Equal(600, Soldier(1).Life);
		Assert.Contains("Health: 94 |", Run("wait 1"));
		Assert.StartsWith("Level1 | timeScale 0 | panels: MissionFailedPanel |", Run("wait 15.7"));
	}

	[Fact]
	public void RayAlertsOnlyANearSoldier()
	{
		Example.Start("Level1");
		Run("face Soldier 2", "wait 1");
		Assert.False(Soldier(2).isact);
		Run("face Soldier 1");
		Assert.True(Soldier(1).isact);
	}

	[Fact]
	public void SparksFlyWhileASoldierAttacks()
	{
		Example.Start("Level1");
		Run("face Soldier", "wait 0.1");
		Assert.NotNull(GameObject.Find("Spark(Clone)"));
		Run("wait 3");
		Assert.Null(GameObject.Find("SparkSpawner"));
	}
}
