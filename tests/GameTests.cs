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
}
