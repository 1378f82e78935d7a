using UnityEngine;
using Xunit;

public class GameTests
{
	public GameTests() => File.Delete("PlayerPrefs.json");

	static string run(params string[] commands) => commands.Select(Host.frame).ToList().Last();
	static Vector3 velocity => GameObject.Find("ball").GetComponent<Rigidbody>().velocity;
	static Vector3 position(string name) => GameObject.Find(name).transform.position;

	static string start(params string[] commands)
	{
		mainMenu.curScreen = CUR_SCREEN.MAIN_MENU;
		Application.LoadLevel("mainMenu");
		return run(commands.Prepend("").ToArray());
	}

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
	public void theTableScrolls()
	{
		start("click Play", "click level1", "step 5");
		Assert.Equal(0.5f * Time.time, GameObject.Find("table").GetComponent<Renderer>().material.mainTextureOffset.y, 4);
	}
}
