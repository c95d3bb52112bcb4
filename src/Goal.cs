using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>An entity that keeps track of the scores of the players.</summary>
public class Goal: MonoBehaviour {
	/// <summary>Indicates whether player 1 is the owner of the goal (opposed to player 2).</summary>
	public bool isGoal1 = false;

	/// <summary>The number of goals scored by the owner of the goal.</summary>
	public int goals;

	/// <summary>The number of goals that is needed in order to win the stage.</summary>
	public int goalsToWin;

	/// <summary>Called when the game starts.</summary>
	private void Start() {
		// This overwrites any value set in the inspector, so a match always ends at five.
		goalsToWin = 5;
		goals = 0;
	}

	/// <summary>Called at every frame.</summary>
	private void Update() {
		// Every Goal instance checks these keys, so the restart and quit keys work while any goal
		// is in the scene.
		if (Input.GetKeyDown(KeyCode.R)) {
			SceneManager.LoadScene("SampleScene");
		}
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit();
		}
	}

	/// <summary>Called when the collider hits a collider.</summary>
	/// <param name="collision">The colliding object.</param>
	private void OnCollisionEnter(Collision collision) {
		if (collision.collider.tag == "ball") {
			// The count goes up when the ball hits this goal, whichever player sent it there.
			goals += 1;
			Ball ball = collision.collider.GetComponent<Ball>();
			// Reaching the target ends the game here rather than relaunching the ball.
			if (goals >= goalsToWin) {
				if (isGoal1) {
					endGame(ball, "Player 1 Wins!");
				} else {
					endGame(ball, "Player 2 Wins!");
				}
			} else {
				// The relaunch mirrors Ball.Start and reuses the ball's own speed.
				float directionX = (Random.Range(0, 2) == 0) ? -1 : 1;
				float directionY = (Random.Range(0, 2) == 0) ? -1 : 1;

				ball.transform.position = new Vector3(0, 0, 0);
				ball.GetComponent<Rigidbody>().velocity = new Vector3(ball.speed * directionX, ball.speed * directionY, 0);
			}
		}
	}

	/// <summary>Concludes the game by halting the ball and displaying a given ending message.</summary>
	/// <param name="ball">The ball to halt.</param>
	/// <param name="winningMessage">The message to display when the game ends.</param>
	private static void endGame(Ball ball, string winningMessage) {
		// A scene object named "Winner" with a TextMesh must exist.
		GameObject.Find("Winner").GetComponent<TextMesh>().text = winningMessage;
		ball.Halt();
	}
}
