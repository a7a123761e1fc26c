/*
 * Tests that drive a fresh Level with the same text commands play/ reads, and check the status
 * lines and stub output written to the console. The constructor resets the static saved ints and
 * timeScale and redirects the console before each build, so every test starts from the same state.
 * Do clears the captured text first, so each call returns only what its own commands printed, and
 * Shown keeps just the active-part names after the last status line's "shown".
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share static state, run one at a time.
public class GameTests
{
	Level level;
	StringWriter output = new StringWriter ();

	/// <summary>
	/// timeScale is static and a paused test leaves it at 0, so it is reset along with the saved
	/// ints before Build sends OnEnable and Start.
	/// </summary>
	public GameTests ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Console.SetOut (output);
		level = new Level ();
	}

	string Do (params string[] commands)
	{
		output.GetStringBuilder ().Clear ();
		foreach (string command in commands)
			level.Do (command);
		return output.ToString ();
	}

	string Shown (params string[] commands)
	{
		// Splitting on "shown" and keeping the last piece gives the tail of the final status line,
		// e.g. "Pause_Menu DayLight".
		return Do (commands).Split ("shown").Last ().Trim ();
	}

	[Fact]
	public void JoystickRunsTheMooseWithFootsteps ()
	{
		// After Restart_Button the move still reaches the new character, while the old character's
		// clip stays idle.
		Assert.Contains ("clip run_fast_moose steps True", Do ("move Hareket"));
		Assert.Contains ("clip run_fast_moose steps False", Do ("move Kamera"));
		Assert.Contains ("clip idle_01_moose steps False", Do ("end Hareket"));
		Animation old = level.menu.character.animation;
		Do ("Restart_Button", "move Hareket");
		Assert.Equal ("idle_01_moose", old.playing);
	}

	[Fact]
	public void CameraAndMinimapFitTheScreen ()
	{
		Assert.Contains ("aspect 1.35 minimap 835 430 250 250 skin GameSkin", Do ("wait 1"));
	}

	[Fact]
	public void HpBarShowsOnlyHurtCharactersInReach ()
	{
		// Full HP draws no bar; 50 of 200 draws one at 920 562 sized 20 by 5; the same hurt
		// character at z 31 draws none.
		CharacterStatus status = level.menu.character.GetComponent<CharacterStatus> ();
		Assert.DoesNotContain ("DrawTexture", Do ("wait 1"));
		status.HP = 50;
		status.HPmax = 200;
		Assert.Contains ("DrawTexture 920 562 20 5", Do ("wait 1"));
		status.transform.position = new Vector3 (0, 0, 31);
		Assert.DoesNotContain ("DrawTexture", Do ("wait 1"));
	}

	[Fact]
	public void LoveZoneShowsTheButtonToThePlayerOnly ()
	{
		Assert.Equal ("DayLight Love_Button", Shown ("enter"));
		Assert.Equal ("DayLight", Shown ("exit"));
		level.menu.character.gameObject.tag = "Untagged";
		Assert.Equal ("DayLight", Shown ("enter"));
	}

	[Fact]
	public void BarsDrainToZeroAndPressesRefillUpToOne ()
	{
		// Holding both presses keeps the bars at 1 through a second; after the release each second
		// drains 0.001, bars stop at 0 and HPCONTROL turns on, and a press at 0 gives 0.02.
		Assert.Contains ("water 1 food 1 ", Do ("WaterButtonPress", "EatButtonPress", "wait 1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("EATWATERCONTROL"));
		Do ("EatButtonRelase");
		Assert.Equal (0, PlayerPrefs.GetInt ("EATWATERCONTROL"));
		Assert.Contains ("water 0.999 food 0.999 ", Do ("wait 1"));
		Assert.Equal ("Low_Water Low_Grass DayLight", Shown ("wait 900"));
		Assert.Contains ("water 0 food 0 ", Do ("wait 200"));
		Assert.Equal (1, PlayerPrefs.GetInt ("HPCONTROL"));
		Do ("WaterButtonPress");
		Assert.Equal (0.02f, level.menu.Water_Bar_Value);
	}

	[Fact]
	public void FortyEighthLovePressBringsABabyForTimeLimit ()
	{
		// The paused ten frames add no time, as deltaTime equals timeScale, 0 while paused;
		// NewBaby hides only on the later second.
		for (int i = 0; i < 47; i++)
			Do ("LoveButtonPress");
		Assert.Equal ("DayLight", Shown ("wait 1"));
		Assert.Equal ("NewBaby Baby_Time DayLight", Shown ("LoveButtonPress", "wait 1"));
		Assert.Equal ("NewBaby Baby_Time DayLight", Shown ("wait 4", "Pause_Button", "wait 10", "Return_Button"));
		Assert.Equal ("NewBaby Baby_Time DayLight", Shown ("wait 1"));
		Assert.Equal ("Baby_Time DayLight", Shown ("wait 1"));
	}

	[Fact]
	public void PauseMenuSwapsPanelsAndFreezesTime ()
	{
		Assert.Contains ("water 1 food 1 love 0.05 HP 100 clip  steps False aspect 1.35 minimap 835 430 250 250 skin GameSkin timeScale 0 shown Pause_Menu DayLight", Do ("Pause_Button", "wait 1"));
		Assert.Equal ("Map_Menu DayLight", Shown ("Map"));
		Assert.Equal ("Pause_Menu DayLight", Shown ("Return_Menu_Button"));
		Assert.Equal ("HowToPlay_Menu DayLight", Shown ("HowToPlay"));
		Assert.Equal ("Pause_Menu DayLight", Shown ("Return_Menu_Button"));
		Assert.Equal ("Control_Menu DayLight", Shown ("Control_Button"));
		Assert.Contains ("timeScale 1 shown DayLight", Do ("Return_Button"));
		Assert.Contains ("water 0.999 ", Do ("wait 1"));
	}

	[Fact]
	public void DayNightStoreLinksAndAttack ()
	{
		Assert.Equal ("", Shown ("GeceGunduz"));
		Assert.Equal ("DayLight", Shown ("GeceGunduz"));
		string links = Do ("Rate", "MoreGames");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.example.game&hl=tr", links);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=tr", links);
		Assert.Contains ("clip attack_moose", Do ("AttackCharacter"));
	}

	[Fact]
	public void StarvingKillsAndRestartRevives ()
	{
		// About 1000 seconds empty the bars, so HP starts to fall and its bar is drawn; 100 more
		// reach 0, Dead_Menu comes first, and Restart_Button rebuilds at full HP.
		string starving = Do ("wait 1010");
		Assert.Contains ("DrawTexture", starving);
		Assert.DoesNotContain ("HP 100 ", starving);
		Assert.Contains ("HP 0 ", Do ("wait 100"));
		Assert.StartsWith ("Dead_Menu", Shown ("wait 1"));
		Assert.Contains ("LoadLevel 0", Do ("Restart_Button"));
		Assert.Contains ("HP 100 clip  steps False aspect 1.35 minimap 835 430 250 250 skin GameSkin timeScale 1 shown DayLight", Do ("wait 1"));
	}
}
