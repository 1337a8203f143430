/*
 * Scrolls a ground tile down each physics step while PlayerleftControll.die is false, with speed
 * raised in score bands up to 7 at a score of 70. At y 4.2 it spawns one successor from the Ground
 * resource, then scales in above y 0 and shrinks out below -4.
 */
using UnityEngine;

public class GroundController : MonoBehaviour {

	public float speed = 1f;
	bool Oncreat;

    // Use this for initialization
    void Start () {
        Oncreat = false;

    }
	
    void FixedUpdate()
    {

        // Scores of 10 or less leave the Inspector speed, and each band applies only while speed
        // is under its own threshold.
        if (PlayerleftControll.score > 10 && PlayerleftControll.score < 20 && speed < 3.7f)
        {
            speed = 4.3f;
        }

        if (PlayerleftControll.score >= 20 && speed < 3.9f && PlayerleftControll.score < 30)
        {
            speed = 4.8f;
        }

        if (PlayerleftControll.score >= 30 && speed < 4.5f && PlayerleftControll.score < 50)
        {
            speed = 5.5f;
        }

        if (PlayerleftControll.score >= 50 && speed < 5.5f && PlayerleftControll.score < 70)
        {
            speed = 6.3f;
        }

        if (PlayerleftControll.score >= 70)
        {
            speed = 7f;
        }



        // While any object named tap exists, the tile neither moves, spawns nor rescales.
        if (GameObject.Find("tap") != null)
        {
            return;
        }

        if (!PlayerleftControll.die)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
           
        }
        
        
        // Oncreat limits spawning to one tile 0.64 units above, given this tile's name so the name
        // carries down the chain.
        if(transform.position.y <= 4.2f && !Oncreat)
        {

            GameObject go = (GameObject)Instantiate(Resources.Load("Ground"), new Vector3(0, transform.position.y + 0.64f, 0), Quaternion.identity);

            go.name = this.name;
            Oncreat = true;
        }
       

        if (transform.position.y < -4) 
        {
            transform.localScale = Vector2.MoveTowards(transform.localScale, new Vector2(0, 0), Time.deltaTime * 2);

            Destroy(gameObject, 1.5f);
           
        }
        else if (transform.position.y > 0)
        {
            transform.localScale = Vector3.MoveTowards(transform.localScale, new Vector3(0.5f, 0.5f, 1), Time.deltaTime * 3);
        }
        else
        {
            transform.localScale = new Vector3(0.5f, 0.5f, 1);
        }
	}

}
