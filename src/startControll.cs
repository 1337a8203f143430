/*
 * Start-screen buttons act by their object name: Play loads the Paly scene, sound flips
 * audiocontroll.enabel, and rate only plays sound 1, each spawning a geometry prefab.
 */
using UnityEngine;
public class startControll : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Cameracontroller.resset = false;

		// Checking for an existing clone stops a second Audio instance being created while one
		// already exists.
		if (name == "Play" && GameObject.Find ("Audio(Clone)") == null) {
			Instantiate(Resources.Load("Audio"));
		}
	}
	void OnMouseDown()
	{
		if (name == "Play") {
			Camera.main.GetComponent<BoxCollider>().enabled = true;
			Instantiate(Resources.Load("geometry"));
			audiocontroll.Play(1);
			Application.LoadLevel ("Paly");
		}

		
		if (name == "sound") {
			Instantiate(Resources.Load("geometry"), new Vector2(-6.1f  , transform.position.y-3.5f), Quaternion.identity);
			audiocontroll.enabel = !audiocontroll.enabel;
			audiocontroll.Play(1);
		}
		if (name == "rate") {
			Instantiate(Resources.Load("geometry"), new Vector2(-6.1f  , transform.position.y-3.5f), Quaternion.identity);
			audiocontroll.Play(1);
		}
	}
}
