// Plays the Unity engine's part for the scripts in src/, in place of the engine and its scene.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using static UnityEngine.GameObject;

/// <summary>Builds the scene of the game and plays its frames.</summary>
public static class Program {
	/// <summary>Plays a frame for each line of standard input until the input ends or the game quits.</summary>
	public static void Main() {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		loadScene();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
			Console.WriteLine(playFrame(line));
		}
	}

	/// <summary>Builds the objects of the scene afresh and starts them.</summary>
	public static void loadScene() {
		scene.Clear();
		SceneManager.sceneToLoad = null;
		GameObject ball = new GameObject("Ball") { tag = "ball" };
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		ball.AddComponent<Ball>();
		add<Bumper>("Bumper1", -8).isBump1 = true;
		add<Bumper>("Bumper2", 8);
		add<Goal>("Goal1", 10).isGoal1 = true;
		add<Goal>("Goal2", -10);
		add<TextMesh>("Score1", -2).gameObject.AddComponent<Score>().isGoal1 = true;
		add<TextMesh>("Score2", 2).gameObject.AddComponent<Score>();
		add<TextMesh>("Winner", 0);
		scene.ForEach(o => o.SendMessage("Start"));
	}

	/// <summary>Plays a frame with the axes ("Vertical=1") and keys ("R") that a line names, and tells what the players see.</summary>
	public static string playFrame(string line) {
		Input.axes.Clear();
		Input.keysDown.Clear();
		foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			string[] axis = word.Split('=');
			if (axis.Length == 2) {
				Input.axes[axis[0]] = float.Parse(axis[1]);
			} else if (Enum.TryParse(word, out KeyCode key)) {
				Input.keysDown.Add(key);
			}
		}
		Time.deltaTime = 0.1f;
		moveBall();
		scene.ForEach(o => o.SendMessage("Update"));
		Vector3 ball = Find("Ball").transform.position;
		string seen = $"ball {ball.x:0.##} {ball.y:0.##}, bumpers {height("Bumper1"):0.##} {height("Bumper2"):0.##}, "
			+ $"score {text("Score1")} {text("Score2")} {text("Winner")}";
		if (SceneManager.sceneToLoad != null) {
			loadScene();
		}
		return seen;
	}

	public static float height(string name) => Find(name).transform.position.y;

	public static string text(string name) => Find(name).GetComponent<TextMesh>().text;

	/// <summary>Adds an object with a component of type T to the scene, at x on the X-axis.</summary>
	private static T add<T>(string name, float x) where T: Component, new() {
		GameObject o = new GameObject(name);
		o.transform.position.x = x;
		return o.AddComponent<T>();
	}

	/// <summary>Moves the ball, bounces it off the walls and the bumpers, and hands it to a goal it reaches.</summary>
	private static void moveBall() {
		GameObject ball = Find("Ball");
		Rigidbody body = ball.GetComponent<Rigidbody>();
		Vector3 from = ball.transform.position, v = body.velocity;
		Vector3 to = new Vector3(from.x + v.x * Time.deltaTime, from.y + v.y * Time.deltaTime, 0);
		if (Math.Abs(to.y) >= 7 && to.y * v.y > 0) {
			v.y = -v.y;
		}
		Vector3 bumper = Find(v.x > 0 ? "Bumper2" : "Bumper1").transform.position;
		if (Math.Abs(bumper.x - to.x) < 0.5f && Math.Abs(bumper.y - to.y) < 1.5f) {
			v.x = -v.x;
		}
		ball.transform.position = to;
		body.velocity = v;
		if (Math.Abs(to.x) >= 10) {
			Find(to.x > 0 ? "Goal1" : "Goal2").SendMessage("OnCollisionEnter", new Collision { collider = ball.GetComponent<Collider>() });
		}
	}
}
