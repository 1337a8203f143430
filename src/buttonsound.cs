using UnityEngine;

public class buttonsound : MonoBehaviour {

	Animator ani;

	// Use this for initialization
	void Start () {
        ani = GetComponent<Animator>();

	}
	
	// Update is called once per frame
	void Update () {
	    // Polled every frame so the button follows sound changes made elsewhere.
	    if(!audiocontroll.enabel)
        {
            ani.SetBool("isOn", false);
        }
        else
        {
            ani.SetBool("isOn", true);
        }

	}
}
