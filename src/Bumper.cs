using UnityEngine;

/// <summary>An entity that keeps the ball onto the board until a given number of goals have been scored.</summary>
public class Bumper: MonoBehaviour {
	/// <summary>The movement speed of the entity.</summary>
	public float speed = 5.0f;

	/// <summary>Indicates whether player 1 is the player in control of this entity (opposed to player 2).</summary>
	public bool isBump1 = false;

	/// <summary>Called when the game starts.</summary>
	private void Start() {
	}
	
	/// <summary>Called at every frame.</summary>
	private void Update() {
		if (isBump1 == true) {
			// Both bumpers share this script; only the input axis name tells the two players
			// apart.
			moveBumper("Vertical", 6.5f);
		} else {
			moveBumper("Vertical2", 6.5f);
		}
	}

	/// <summary>Moves the bumper according to a given source of inputs, within a maximum displacement.</summary>
	/// <param name="inputAxis">The name of the source of the input of the player.</param>
	/// <param name="maxDistance">The maximum displacement of the bumper on the Y-axis.</param>
	private void moveBumper(string inputAxis, float maxDistance) {
		// A bumper past the limit is snapped back and takes no input that frame. It can overshoot
		// by up to speed * deltaTime before the next frame clamps it.
		if (transform.position.y > maxDistance) {
			transform.position = new Vector3(transform.position.x, maxDistance, 0);
		} else if (transform.position.y < -maxDistance) {
			transform.position = new Vector3(transform.position.x, -maxDistance, 0);
		} else {
			// GetAxis is in -1..1 and is scaled by deltaTime, so the top speed is 5 units per
			// second at any frame rate.
			transform.Translate(0, Input.GetAxis(inputAxis) * speed * Time.deltaTime, 0);
		}
	}
}
