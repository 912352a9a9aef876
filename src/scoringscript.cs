using UnityEngine;

/// <summary>
/// The level's score, arrows left and score target. A level begins with no score and 10 arrows.
/// </summary>
public class scoringscript : MonoBehaviour {
	public static int score,arrws,targets;
	void Start () {
		score=0;
		arrws=10;
	}
}
