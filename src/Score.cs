using UnityEngine;

/// <summary>An entity that reports certain facts about the gameplay to the players.</summary>
public class Score: MonoBehaviour {
	/// <summary>Indicates whether this entity reports to player 1 or player 2.</summary>
	public bool isGoal1 = false;

	/// <summary>Called when the game starts.</summary>
	private void Start() {
		GetComponent<TextMesh>().text = "0";
	}

	/// <summary>Called at every frame.</summary>
	private void Update() {
		// Both objects are looked up by name every frame.
		GameObject goalObject = isGoal1 ? GameObject.Find("Goal1") : GameObject.Find("Goal2");
		Goal goal = goalObject.GetComponent<Goal>();
		GetComponent<TextMesh>().text = goal.goals.ToString();
	}
}
