using UnityEngine;

/// <summary>An entity that bounces against bumpers and goals for as long as the game runs.</summary>
public class Ball: MonoBehaviour {
	/// <summary>The speed of the ball.</summary>
	public float speed = 5.0f;

	/// <summary>Called when the game starts.</summary>
	private void Start() {
		// Random.Range with int bounds excludes the upper one, so each axis is independently -1 or
		// 1 and the ball leaves along one of four diagonals.
		float directionX = (Random.Range(0, 2) == 0) ? -1 : 1;
		float directionY = (Random.Range(0, 2) == 0) ? -1 : 1;

		// With speed 5 this gives (±5, ±5, 0), a diagonal speed of about 7.07.
		GetComponent<Rigidbody>().velocity = new Vector3(speed * directionX, speed * directionY, 0);
	}

	/// <summary>Called at every frame.</summary>
	private void Update() {
	}

	/// <summary>Stops the ball on the board.</summary>
	public void Halt() {
		transform.position = new Vector3(0, 0, 0);
		GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
	}
}
