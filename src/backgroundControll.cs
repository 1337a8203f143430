using UnityEngine;

public class backgroundControll : MonoBehaviour {

	public float speed = 1f;
    bool OnCreat;
	// Use this for initialization
	void Start () {
        OnCreat = false;
	}
	
    void FixedUpdate()
    {

        if (GameObject.Find("tap") != null)
        {
            return;
        }

        if (!PlayerleftControll.die)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
        }

      
        // OnCreat allows one successor, spawned 12 units above, the moment this backdrop reaches y
        // 0.
        if(transform.position.y <= 0 && !OnCreat)
        {
            Instantiate(Resources.Load("bg"), new Vector2(0, transform.position.y + 12), Quaternion.identity);
            OnCreat = true;
        }

        if (transform.position.y <= -13)
        {
            Destroy(gameObject);
        }
	}
}
