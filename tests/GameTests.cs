/*
 * Drives Host.Main with scripted input lines and checks the printed output: each frame prints one
 * line with its level, time scale and active objects, and ad and log messages appear between those
 * lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	const string Menu = "menu | time 1 | AdsManager menu";
	const string InGame = "game | time 1 | AdsManager game inGameGUI";
	/// <summary>
	/// Presses Play, then advances five seconds so the loading scene moves on to the game.
	/// </summary>
	const string ToGame = "OnPlayBtn\n5\n";

	/// <summary>
	/// Engine and Time are static, so the scene and time scale are reset before each run; output
	/// ends with a newline, so the split leaves a final empty string.
	/// </summary>
	static string[] Run(string lines, params string[] args)
	{
		Engine.Scene.Clear();
		Time.timeScale = 1;
		Console.SetIn(new StringReader(lines));
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Host.Main(args);
		return output.ToString().Split('\n');
	}

	[Fact]
	public void RateOpensTheStorePageOnlyWithAStoreId()
	{
		Assert.Equal("Open https://play.google.com/store/apps/details?id=com.example.game", Run("OnRateBtn", "com.example.game")[1]);
		Assert.Equal(new[] { Menu, "Google Play Game Link not defined", Menu, "" }, Run("OnRateBtn"));
	}

	[Fact]
	public void EscapeIsIgnoredWhileMoreGamesIsOpen()
	{
		string[] o = Run("OnMoreBtn\nEscape\nOnAdClosed\nEscape");
		Assert.Equal("Ad MoreGames", o[1]);
		Assert.Equal(Menu, o[3]);
		Assert.Equal("ads | time 1 | AdsManager ads", o[5]);
		Assert.Equal(o[5], Run("OnExitBtn")[1]);
	}

	[Fact]
	public void LoadingWaitsFiveSecondsOrForTheAd()
	{
		// 4.5 seconds still shows the loading scene; the next 0.5 brings the total to five and the
		// game.
		string[] o = Run("OnPlayBtn\n4.5\n0.5");
		Assert.Equal("Ad Loading", o[1]);
		Assert.StartsWith("loading", o[3]);
		Assert.Equal(InGame, o[4]);
		o = Run("OnPlayBtn\nOnAdShown\n6\nOnAdClosed");
		Assert.StartsWith("loading", o[4]);
		Assert.Equal(InGame, o[5]);
	}

	[Fact]
	public void PauseStopsTimeUntilContinue()
	{
		// At time scale 0 the five seconds add nothing to Time.time, so the game stays paused.
		string[] o = Run(ToGame + "Escape\n5\nOnContinueBtn");
		Assert.Equal("Ad Pause", o[4]);
		Assert.Equal("game | time 0 | AdsManager game pauseGUI", o[6]);
		Assert.Equal(InGame, o[7]);
	}

	[Fact]
	public void LosingFreezesTimeASecondLater()
	{
		string[] o = Run(ToGame + "SetEnemiesCount 1\nPlayerDie\nEnemyDie\nEscape\n1\nOnRestartBtn");
		Assert.Equal("game | time 1 | AdsManager game gameOverGUI messages: YOU DIE ! restartBtn", o[7]);
		Assert.StartsWith("game | time 0", o[8]);
		Assert.StartsWith("loading | time 1", o[10]);
	}

	[Fact]
	public void KillingTheLastEnemyWins()
	{
		string[] o = Run(ToGame + "SetEnemiesCount 2\nEnemyDie\nEnemyDie\nPlayerDie\n1\nOnMenuBtn");
		Assert.Equal(InGame, o[5]);
		Assert.Equal("game | time 1 | AdsManager game gameOverGUI messages: MISSION COMPLETE !", o[7]);
		Assert.StartsWith("game | time 0", o[8]);
		Assert.Equal(Menu, o[9]);
	}
}
