using UnityEngine;
public class random : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// With int arguments the offset is a whole number from -1 to 4; assigning a Vector2 also
		// sets z to 0.
		transform.position = new Vector2 (transform.position.x, transform.position.y+ Random.Range(-1 , 5));
	}
	// Update is called once per frame
	void Update () {
	
	}
}
