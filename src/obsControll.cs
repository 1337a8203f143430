/*
 * Moves an obstacle downward at a speed that steps up with the shared PlayerleftControll.score,
 * shrinking it below a set height. Once past set heights, it spawns the next "obs" prefab above
 * itself and adds one point, each guarded by a flag so it happens once per obstacle, then destroys
 * itself off screen.
 */
using UnityEngine;

public class obsControll : MonoBehaviour
{

	bool Oncreat;
	bool OnPlus;
	public float speed=1;
	// Use this for initialization
	void Start ()
	{
		Oncreat = false;
		OnPlus = false;
	}
	
	void FixedUpdate ()
	{
		if (PlayerleftControll.score>10 && PlayerleftControll.score<20 && speed<3.7f)
		{
			speed=4.3f;
		}
		if (PlayerleftControll.score>=20 && speed<3.9f && PlayerleftControll.score<30)
		{
			speed=4.8f;
		}
		if (PlayerleftControll.score>=30 && speed<4.5f && PlayerleftControll.score<50)
		{
			speed=5.5f;
		}
		if (PlayerleftControll.score>=50 && speed<5.5f && PlayerleftControll.score < 70)
		{
			speed=6.3f;
		}
		if (PlayerleftControll.score>=70)
		{
			speed=7;
		}

		// All movement, spawning and scoring pause while an object named "tap" exists.
		if(GameObject.Find("tap")!=null)
			return;

		if(!PlayerleftControll.die)
			transform.Translate(new Vector2(0, -1) * Time.deltaTime*speed);


		if (transform.position.y < 4.64f)
			transform.localScale=Vector2.MoveTowards(transform.localScale, new Vector2(.5f, .5f),Time.deltaTime*5);

		//生成下一个障碍物
		if(transform.position.y<=0&&!Oncreat)
		{
			// The integer Random.Range places the next obstacle 7 to 12 units higher.
			Instantiate(Resources.Load("obs"), new Vector2(transform.position.x, transform.position.y+Random.Range(7,13)), Quaternion.identity);
			Oncreat = true;
		}

		//分数+1
		if(transform.position.y<-1.5&&!OnPlus)
		{
			PlayerleftControll.score+=1;
			OnPlus = true;
		}

		//删除自身物体
		if(transform.position.y<-8)
			Destroy(gameObject);
	}
}
