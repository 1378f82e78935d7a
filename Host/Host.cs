// Does Unity's part, as Unity does not run here: builds each scene, runs a frame a typed command.
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Application.LoadLevel("mainMenu");
		// The empty first command runs a frame that performs the load queued above, and the loop
		// ends when ReadLine returns null at the end of input.
		for (string command = ""; command != null; command = Console.ReadLine())
			Console.WriteLine(frame(command));
	}

	public static string frame(string command)
	{
		// The verb is the first word and the argument is the rest, so "step 24" gives verb "step",
		// arg "24" and value 24. An argument that is not a number leaves value at 0.
		string verb = command.Split(' ')[0], arg = command.Substring(verb.Length).Trim();
		float.TryParse(arg, out float value);
		GUI.shown.Clear();
		GUI.clicked = verb == "click" ? arg : null;
		Input.mouseButtonDown = verb == "tap";
		switch (verb) {
			case "touch": Input.mousePosition.x = value; break;
			case "tilt": Input.acceleration.x = value; break;
			case "hit": send("OnCollisionEnter", new Collision { gameObject = GameObject.Find(arg) }); break;
			case "enter": send("OnTriggerEnter", GameObject.Find(arg).GetComponent<Collider>()); break;
			case "pause": case "resume": send("OnApplicationPause", verb == "pause"); break;
		}
		// A "step n" command runs n ticks and any other command runs one. Each tick is 0.02 s
		// scaled by timeScale, so with timeScale 0 neither time nor bodies move.
		for (int i = 0; i < (verb == "step" ? value : 1); i++) {
			Time.time += 0.02f * Time.timeScale;
			send("Update");
			send("FixedUpdate");
			foreach (Rigidbody body in GameObject.scene.OfType<Rigidbody>())
				body.transform.position += body.velocity * (0.02f * Time.timeScale);
		}
		send("OnGUI");
		// Only the "(sound" and "(report" lines from this pass are kept. The second OnGUI below
		// draws the labels and buttons again, so they appear once.
		GUI.shown.RemoveAll(line => line[0] != '(');
		GUI.clicked = null;
		Input.mouseButtonDown = false;
		// The level change waits until input has been handled, and then the GUI is drawn again for
		// the new scene.
		if (Application.levelToLoad != null)
			load(Application.loadedLevelName = Application.levelToLoad);
		send("OnGUI");
		return string.Join("\n", GUI.shown.Concat(GameObject.scene.OfType<TextMesh>().Select(mesh => mesh.name + " " + mesh.text)));
	}

	static void load(string level)
	{
		Application.levelToLoad = null;
		// Clearing the scene drops every component of the previous level.
		GameObject.scene.Clear();
		if (level == "mainMenu")
			new GameObject(level, typeof(mainMenu));
		else {
			new GameObject("ball", typeof(Rigidbody), typeof(ballScript));
			foreach (string name in new[] { "playerBat", "enemyBat", "playerGoal", "enemyGoal" })
				new GameObject(name, typeof(Collider));
			foreach (string name in new[] { "playerScore", "enemyScore" })
				new GameObject(name, typeof(TextMesh));
			new GameObject("Main Camera");
			new GameObject("table", typeof(Renderer), typeof(scrollTexture)).GetComponent<scrollTexture>().scrollDir.y = 0.5f;
		}
		send("Start");
	}

	static void send(string method, params object[] args)
	{
		// Reflection finds only public methods, so a script's handler must be public to receive
		// these messages.
		foreach (MonoBehaviour script in GameObject.scene.OfType<MonoBehaviour>())
			script.GetType().GetMethod(method)?.Invoke(script, args);
	}
}
