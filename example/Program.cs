// The host's part, which the Unity editor plays for the scripts in src/: it registers the prefabs and
// levels that they load by name (art is blank), loads "start", then sends the taps, keys and frames
// read from standard input.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Creates the object at (x, y, 0), which its constructor adds to Engine.live, and adds each
	/// script type as a new component in the given order.
	/// </summary>
	static GameObject Make (string name, float x, float y, params Type[] scripts)
	{
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		foreach (Type t in scripts)
			go.AddComponent (t);
		return go;
	}

	static void Prefab (GameObject go)
	{
		// Once out of live, the object gets no Start, frames or touches itself, and only its
		// copies run; a later prefab with the same name replaces it.
		Engine.live.Remove (go);
		Engine.prefabs[go.name] = go;
	}

	/// <summary>
	/// Copy would name the object with a (Clone) suffix, so the bare name is set back for scripts
	/// and tests that find it by name.
	/// </summary>
	static void Place (string name) => GameObject.Instantiate (Engine.prefabs[name]).name = name;

	/// <summary>
	/// The camera's box starts disabled, so Click and Touch ignore the camera until a script
	/// enables it.
	/// </summary>
	static void MainCamera () => Make ("Main Camera", 0, 0, typeof (Camera), typeof (BoxCollider), typeof (Cameracontroller)).GetComponent<BoxCollider> ().enabled = false;

	public static void Register ()
	{
		GameObject audio = Make ("Audio", 0, 0, typeof (AudioSource), typeof (audiocontroll));
		// Two blank clips make indices 0 and 1 valid for audiocontroll.Play.
		audio.GetComponent<audiocontroll> ().clips = new[] { new AudioClip (), new AudioClip () };
		Prefab (audio);
		Prefab (Make ("geometry", 0, 0));
		GameObject ground = Make ("Ground", 0, 4.5f, typeof (GroundController));
		ground.GetComponent<GroundController> ().speed = 3.5f;
		Prefab (ground);
		Prefab (Make ("bg", 0, 1, typeof (backgroundControll)));
		GameObject obs = Make ("obs", 0, 2, typeof (obsControll), typeof (BoxCollider), typeof (random));
		obs.GetComponent<obsControll> ().speed = 3.5f;
		Prefab (obs);

		// Each level runs after LoadLevel has dropped every object that is not kept, so it builds
		// its whole scene again.
		Engine.levels["start"] = () => {
			MainCamera ();
			Make ("Play", 0, 1, typeof (startControll), typeof (BoxCollider));
			Make ("sound", -2, -2, typeof (startControll), typeof (BoxCollider), typeof (Animator), typeof (buttonsound));
			Make ("rate", 2, -3, typeof (startControll), typeof (BoxCollider));
		};
		Engine.levels["Paly"] = () => {
			MainCamera ();
			Make ("tap", 0, 0, typeof (tab), typeof (Animator), typeof (BoxCollider));
			Make ("startGround", 0, 0, typeof (groudnstartControll)).GetComponent<groudnstartControll> ().speed = 3.5f;
			Place ("Ground");
			Place ("bg");
			Place ("obs");
			Make ("particles", 0, -4, typeof (particalcontroll), typeof (ParticleSystem));
			Make ("player", 0, -3, typeof (PlayerleftControll), typeof (BoxCollider));
			Make ("replay", 4, 4, typeof (overcontroll), typeof (BoxCollider));
		};
	}

	static void Main ()
	{
		Register ();
		Application.LoadLevel ("start");
		// Commands are click NAME, key NAME given as a KeyCode name, and run N; after every line,
		// known or not, the live objects and the static game state are printed.
		for (string line; (line = Console.ReadLine ()) != null && line != "quit";) {
			string[] word = line.Split (' ');
			if (word[0] == "click")
				Engine.Click (word[1]);
			if (word[0] == "key")
				Engine.Press (Enum.Parse<KeyCode> (word[1]));
			if (word[0] == "run")
				Engine.Run (int.Parse (word[1]));
			foreach (GameObject go in Engine.live) {
				Transform t = go.transform;
				Console.WriteLine ($"{go.name} at {t.position.x:0.##} {t.position.y:0.##} scale {t.localScale.x:0.##} {t.localScale.y:0.##}");
			}
			Console.WriteLine ($"score {PlayerleftControll.score} die {PlayerleftControll.die} sound {audiocontroll.enabel}");
		}
	}
}
