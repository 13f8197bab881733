/*
 * Drives the gameplay scene through GameplayScene.Run as the console would, then checks
 * GamePlayScript fields, object positions and the console text. Open resets each test: it clears
 * the scene and pending invokes, restores time scale 1, rebuilds with person 3 and plays one frame
 * so active objects have had Start.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static GameplayScene;

// One class: the tests share static state, so they run one at a time.
public class GameTests
{
	/// <summary>
	/// Collects every console write after Open redirects the console to it; tests look for ad and
	/// audio lines here.
	/// </summary>
	StringWriter output = new StringWriter ();

	GamePlayScript Open (int level)
	{
		Console.SetOut (output);
		Application.LoadLevel (0);
		Time.timeScale = 1;
		level_Selection.currentLevel = level;
		level_Selection.currentPerson = 3;
		Load ();
		Run ("0.02");
		return GamePlayScript.instance;
	}

	static float Z (GameObject o)
	{
		return o.transform.position.z;
	}

	[Fact]
	public void LevelStart ()
	{
		GamePlayScript game = Open (2);
		Assert.Equal (game.playerPos [1].transform.position, game.player.transform.position);
		Assert.Equal ("Boat2", Engine.scene.Single (o => o.name.StartsWith ("Boat") && o.activeSelf).name);
		Assert.Equal ("3", game.No.text);
		Assert.Equal (600, game.ScoreCount);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Contains ("ads: Nativealargedestroy", output.ToString ());
	}

	[Fact]
	public void FirstSharkInRangeChases ()
	{
		GamePlayScript game = Open (1);
		game.shark2.transform.position = new Vector3 (0, 0, 10);
		Run ("5");
		// Precision 1 compares after rounding to one decimal place: the first shark moved about 5
		// units from -20 in 5 seconds while shark2, put at 10, stayed.
		Assert.Equal (-15, Z (game.shark), 1);
		Assert.Equal (10, Z (game.shark2));

		game.shark.transform.position = new Vector3 (0, 0, -30);
		game.shark2.transform.position = new Vector3 (0, 0, 20);
		game.shark3.transform.position = new Vector3 (0, 0, -20);
		Run ("1");
		Assert.Equal (20, Z (game.shark2));
		// With shark3 moved to -20, it moves about 1 unit in a second while shark2 at 20 stays.
		Assert.Equal (-19, Z (game.shark3), 1);
	}

	[Fact]
	public void PauseAndResume ()
	{
		GamePlayScript game = Open (1);
		Run ("OnPause");
		Assert.True (game.pausePanel.activeSelf);
		Assert.False (game.gamePlayPanel.activeSelf || game.Map.activeSelf);
		Assert.Contains ("audio: Buttonaudiclip", output.ToString ());
		Run ("5");
		// Paused, the shark stays at its start of -20 over 5 seconds; after resuming it moves
		// about 1 unit in one second.
		Assert.Equal (-20, Z (game.shark), 1);

		Run ("OnResume");
		Assert.False (game.pausePanel.activeSelf);
		Assert.True (game.gamePlayPanel.activeSelf && game.Map.activeSelf);
		Run ("1");
		Assert.Equal (-19, Z (game.shark), 1);
	}

	[Fact]
	public void RestartNextAndMainMenu ()
	{
		Open (1);
		Run ("OnPause");
		Run ("OnRestart");
		Run ("1");
		// About -19 means the rebuilt shark started again from -20 and moved for one second.
		Assert.Equal (-19, Z (GamePlayScript.instance.shark), 1);

		Run ("OnPause");
		// A named scene makes Run return false; time scale 1 shows the pause was undone before
		// leaving.
		Assert.False (Run ("OnNext"));
		Assert.Equal ("level_Select", Application.levelAsked);
		Assert.Equal (1, Time.timeScale);

		Open (1);
		Assert.False (Run ("OnMainMenu"));
		Assert.Equal ("Loading_Scene", Application.levelAsked);
	}

	[Fact]
	public void StartTextAndRewardedAdButtons ()
	{
		GamePlayScript game = Open (1);
		Run ("RewardedAd");
		Assert.Contains ("audio: Buttonaudiclip\nad rewarded vedio", output.ToString ());
		Run ("OnTextButtonclick");
		Assert.False (game.startTextPanel.activeSelf);
		Assert.True (game.gamePlayPanel.activeSelf && game.Map.activeSelf);
	}

	[Fact]
	public void OnlyThePlayerTouchingASharkFailsFourSecondsLater ()
	{
		GamePlayScript game = Open (1);
		GameObject mermaidDie = Engine.scene.Find (o => o.name == "MermaidDie");
		// shark2 starts 0.5 from shark at -20, within the touch distance of 1, so MermaidDie
		// staying off shows shark-to-shark contact does not count.
		game.shark2.transform.position = new Vector3 (0, 0, -20.5f);
		Run ("1");
		Assert.False (mermaidDie.activeSelf);

		game.shark.transform.position = new Vector3 (0, 0, -0.5f);
		Run ("0.02");
		Assert.True (mermaidDie.activeSelf);
		// Touching began on the last frame; 3.9 seconds later the fail panel is still off, and
		// after 0.2 more it is on.
		Run ("3.9");
		Assert.False (game.FailPanel.activeSelf);
		Run ("0.2");
		Assert.True (game.FailPanel.activeSelf);
	}

	[Fact]
	public void FishSwims ()
	{
		Open (1);
		Transform fish = Engine.scene.Find (o => o.name == "Fish").transform;
		Run ("10");
		// After Open's frame and 10 seconds, x rounded to three places is 0.100.
		Assert.Equal (0.1002f, fish.position.x, 3);
	}

	[Fact]
	public void AnimatorHashesSet ()
	{
		Open (1);
		int[] hashes = typeof(AnimatorHashes).GetFields ().Where (f => f.IsStatic).Select (f => (int)f.GetValue (null)).ToArray ();
		Assert.Equal (12, hashes.Where (h => h != 0).Distinct ().Count ());
		Assert.Equal (Animator.StringToHash ("Bite"), AnimatorHashes._eat);
	}

	[Fact]
	public void Normalize ()
	{
		// (15 - 10) / (20 - 10) gives 0.5, and 10 + 0.5 * 10 gives 15 back.
		Assert.Equal (0.5f, GeneralFunctions.normalizeValue (15, 10, 20));
		Assert.Equal (15f, GeneralFunctions.denormalizeValue (0.5f, 10, 20));
	}
}
