/*
 * Keeps the run's static score and die flag: Start clears both, and touching an object with an
 * obsControll sets die.
 */
using UnityEngine;

public class PlayerleftControll : MonoBehaviour {

	public static int score;
	public static bool die;

	// Use this for initialization
	void Start () {
		score = 0;
		die = false;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<obsControll>() != null)
		{
			die = true;
		}
	}
}
