/*
 * A click starts the run animation, moves collider input to the main camera, and destroys this
 * object after 4 seconds.
 */
using UnityEngine;

//用来判断游戏物体开始接受指令
public class tab : MonoBehaviour
{
	Animator ani;
	// Use this for initialization
	void Start ()
	{
		ani = GetComponent<Animator>();
	}
	
	private void OnMouseDown()
	{
		ani.SetBool("isrun", true);
		GetComponent<BoxCollider>().enabled = false;
		Camera.main.GetComponent<BoxCollider>().enabled = true;
		Destroy(gameObject, 4);
	}
}
