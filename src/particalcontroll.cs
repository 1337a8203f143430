using UnityEngine;
public class particalcontroll : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		// Checked every frame, so emission resumes once the tap object is gone.
		if (GameObject.Find("tap")!=null||PlayerleftControll.die) {
			GetComponent<ParticleSystem>().enableEmission=false;		
		}
		else {
			GetComponent<ParticleSystem>().enableEmission=true;
		}
	}
}
