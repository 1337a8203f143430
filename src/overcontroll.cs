using UnityEngine;
public class overcontroll : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("start");
		}
	}
	void OnMouseDown()
	{
		if (name == "replay") {
			Application.LoadLevel ("Paly");
			// This static flag outlives the scene load; startControll's Start sets it back to
			// false.
			Cameracontroller.resset=true;
		}
	}
}
