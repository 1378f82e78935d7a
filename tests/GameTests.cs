/*
 * Tests drive the game only through Host.frame, typing the same commands as the console and
 * checking the text a frame returns or the state of the scene afterwards. Saved settings live in a
 * file and mainMenu keeps static state, so the constructor and start reset both before each test.
 * play goes on from start into level1, steps 24 ticks and taps to serve. The pause test depends on
 * steps 5 advancing nothing while play is stopped.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Deleting the file lets each test begin with default difficulty, coins and best score.
	/// </summary>
	public GameTests() => File.Delete("PlayerPrefs.json");

	/// <summary>
	/// Each command runs as one frame in order, and only the output of the last frame is returned.
	/// </summary>
	static string run(params string[] commands) => commands.Select(Host.frame).ToList().Last();
	static Vector3 velocity => GameObject.Find("ball").GetComponent<Rigidbody>().velocity;
	static Vector3 position(string name) => GameObject.Find(name).transform.position;

	static string start(params string[] commands)
	{
		// Static fields outlive a test, so the menu screen is reset here by hand.
		mainMenu.curScreen = CUR_SCREEN.MAIN_MENU;
		Application.LoadLevel("mainMenu");
		// The prepended empty command gives the queued main menu a frame to load.
		return run(commands.Prepend("").ToArray());
	}

	/// <summary>
	/// The intro test shows that 21 ticks are too few for a tap to serve, and 24 ticks are enough.
	/// </summary>
	static string play(params string[] commands) => start(new[] { "click Play", "click level1", "step 24", "tap" }.Concat(commands).ToArray());

	[Fact]
	public void pagesOpen()
	{
		Assert.Contains("Tap to serve", start("click Instructions"));
		Assert.Contains("[aboutTex]", run("click Back", "click About"));
	}

	[Fact]
	public void settingsCycleAndAreSaved()
	{
		Assert.Contains("Medium", start("click Settings", "click Diff", "click Diff", "click Diff", "click Diff", "click Audio"));
		Assert.DoesNotContain("(sound", run("click Tilt"));
		Assert.Equal(1, PlayerPrefs.GetInt("difficulty"));
	}

	[Fact]
	public void buyingNeedsAndTakesThePrice()
	{
		Assert.Contains("more than you have", start("click Play", "click level2"));
		mainMenu.totalCoins = 150;
		Assert.Contains("<level2>", run("click OK", "click level2", "click Buy"));
		Assert.Equal(50, PlayerPrefs.GetInt("totalCoins"));
	}

	[Fact]
	public void aTapBeforeTheIntroEndsDoesNotServe()
	{
		Assert.DoesNotContain("<Pause>", start("click Play", "click level1", "step 21", "tap"));
	}

	[Fact]
	public void batsFollowTheFingerTheBallAndTheTilt()
	{
		play("touch 480", "hit playerBat", "step 5");
		Assert.Equal(4, position("playerBat").x);
		Assert.True(position("enemyBat").x < 0);
		mainMenu.accelControlOn = true;
		run("tilt -0.2");
		Assert.Equal(-2, position("playerBat").x, 4);
	}

	[Fact]
	public void aBatSendsTheBallBackAndAGoalHandsOverTheServe()
	{
		play("hit enemyBat");
		Assert.Equal(-10.5f, velocity.z, 4);
		Assert.Contains("playerScore 1\nenemyScore 0", run("enter enemyGoal", "tap"));
		Assert.Equal(-10, velocity.z);
	}

	[Fact]
	public void aMatchEndsAtItsPoints()
	{
		string[] goals = Enumerable.Repeat("enter enemyGoal", 5).ToArray();
		Assert.Contains("Score: 51\nBest: 51\nCoins: 55", play(goals.Prepend("hit playerBat").ToArray()));
		Assert.Contains("[tapToStartTex]", run("click Replay"));
		Assert.Contains("Coins: 55\n<level1>", run(goals.Select(goal => "enter playerGoal").Append("click Menu").ToArray()));
	}

	[Fact]
	public void pauseAndLosingFocusStopPlay()
	{
		play("click Pause", "step 5", "click Resume", "pause", "step 5", "click Resume", "step 1");
		Assert.Equal(0.4f, position("ball").z, 4);
	}

	[Fact]
	public void theTableScrolls()
	{
		start("click Play", "click level1", "step 5");
		// Time.time carries over from earlier tests, so the expected offset is 0.5 times its
		// current value, matching the scrollDir.y that Host sets.
		Assert.Equal(0.5f * Time.time, GameObject.Find("table").GetComponent<Renderer>().material.mainTextureOffset.y, 4);
	}
}
