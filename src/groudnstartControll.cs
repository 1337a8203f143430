/*
 * Scrolls the starting ground down at a fixed speed while PlayerleftControll.die is false and no
 * object named tap exists, without spawning any successor.
 */
using UnityEngine;

public class groudnstartControll : MonoBehaviour {

    public float speed = 1f;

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
        // Shrinks below y -4 until destroyed 1.5 s later, grows toward 0.5 scale above 0, and
        // holds 0.5 in between.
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
