/*
 * Plays a clip by index through the AudioSource of the last started audiocontroll, which is kept
 * across level loads, and plays only while enabel is on.
 */
using UnityEngine;

public class audiocontroll : MonoBehaviour {

	public static bool enabel = true;
	public AudioClip[] clips;
	static audiocontroll instance;

	// Use this for initialization
	void Start () {
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public static void Play(int index)
	{
		if (enabel)
		{
			instance.GetComponent<AudioSource>().PlayOneShot(instance.clips[index]);
		}
	}
}
