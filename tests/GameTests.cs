/*
 * Plays the game through the stub engine with xUnit: the static constructor registers the prefabs
 * and levels once, then each test loads a level, sets positions by hand, clicks or runs frames,
 * and checks positions, scales, the static score and flags, and the clips the audio object
 * recorded. Load and Play bring a level to its first running frame, Move places an object at x 0
 * and a chosen y, and Ys snapshots every height so a test can tell whether the world moved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: these tests stay in one class, so they run one at a time.
public class GameTests
{
	static GameTests () => Program.Register ();

	static void Load (string level)
	{
		// The flag is static and an earlier test may have left sound off, so it is set before
		// loading to keep the clip checks independent of test order.
		audiocontroll.enabel = true;
		Application.LoadLevel (level);
		// One frame runs Start on the new objects, so their setup is done before the test looks at
		// them.
		Engine.Run (1);
	}

	// "Paly" with the tap prompt gone.
	static void Play ()
	{
		Load ("Paly");
		// A destroy with no delay sets destroyAt to the current frame, so the next Run(1) advances
		// the frame past it and removes the prompt at the end of that frame.
		Object.Destroy (GameObject.Find ("tap"));
		Engine.Run (1);
	}

	static GameObject Move (string name, float y)
	{
		GameObject go = GameObject.Find (name);
		go.transform.position = new Vector3 (0, y, 0);
		return go;
	}

	static float[] Ys () => Engine.live.Select (go => go.transform.position.y).ToArray ();

	/// <summary>
	/// A copy of the Audio prefab carries the (Clone) suffix that Copy adds, so it is looked up
	/// under that name.
	/// </summary>
	static audiocontroll Audio => GameObject.Find ("Audio(Clone)").GetComponent<audiocontroll> ();

	static AudioClip[] Played => Audio.GetComponent<AudioSource> ().played;

	static bool Emits => GameObject.Find ("particles").GetComponent<ParticleSystem> ().enableEmission;

	[Fact]
	public void StartScreenMakesOneAudioAndClearsReset ()
	{
		Load ("start");
		GameObject audio = GameObject.Find ("Audio(Clone)");
		Cameracontroller.resset = true;
		Load ("start");
		// After a second load of start, the kept audio object from the first load must still be
		// the only one, with no second copy made.
		Assert.Single (Engine.live, go => go.name == "Audio(Clone)");
		Assert.Same (audio, GameObject.Find ("Audio(Clone)"));
		Assert.False (Cameracontroller.resset);
	}

	[Fact]
	public void PlayEnablesCameraAndClicks ()
	{
		Load ("start");
		BoxCollider camera = Camera.main.GetComponent<BoxCollider> ();
		// PlayOneShot builds a new array, so this one keeps the clips from before the click, and
		// the expected list is this list plus the second clip.
		AudioClip[] played = Played;
		Engine.Click ("Play");
		Assert.True (camera.enabled);
		Assert.Equal (played.Append (Audio.clips[1]), Played);
	}

	[Fact]
	public void PlayOpensTheGame ()
	{
		Load ("start");
		Engine.Click ("Play");
		Assert.NotNull (GameObject.Find ("tap"));
	}

	[Fact]
	public void SoundSwitchesSoundOffAndOn ()
	{
		Load ("start");
		Animator button = GameObject.Find ("sound").GetComponent<Animator> ();
		AudioClip[] played = Played;
		Engine.Click ("sound");
		Engine.Run (1);
		Assert.False (audiocontroll.enabel);
		Assert.False (button.GetBool ("isOn"));
		Assert.Equal (played, Played);
		Engine.Click ("sound");
		Engine.Run (1);
		Assert.True (audiocontroll.enabel);
		Assert.True (button.GetBool ("isOn"));
		Assert.Equal (played.Append (Audio.clips[1]), Played);
	}

	[Fact]
	public void SoundAndRateMakeTheEffectBelow ()
	{
		foreach (string button in new[] { "sound", "rate" }) {
			Load ("start");
			Engine.Click (button);
			// The newest object is last, because both the GameObject constructor and Copy append
			// to live.
			GameObject effect = Engine.live[^1];
			Assert.Equal ("geometry(Clone)", effect.name);
			// The effect is expected at x -6.1 and 3.5 below its button: -5.5 for sound at y -2,
			// and -6.5 for rate at y -3.
			Assert.Equal (-6.1f, effect.transform.position.x);
			Assert.Equal (GameObject.Find (button).transform.position.y - 3.5f, effect.transform.position.y);
		}
	}

	[Fact]
	public void TapPromptHoldsTheWorldUntilTappedAndGone ()
	{
		Load ("Paly");
		float[] ys = Ys ();
		Engine.Run (2);
		// Two frames with the prompt still up must leave every height as it was.
		Assert.Equal (ys, Ys ());
		Assert.False (Emits);
		GameObject tap = GameObject.Find ("tap");
		Engine.Click ("tap");
		Assert.True (tap.GetComponent<Animator> ().GetBool ("isrun"));
		Assert.False (tap.GetComponent<BoxCollider> ().enabled);
		Assert.True (Camera.main.GetComponent<BoxCollider> ().enabled);
		// The tapped prompt is expected to last through 199 frames and go in the 200th, which is
		// four seconds at 0.02 seconds a frame.
		Engine.Run (199);
		Assert.Contains (tap, Engine.live);
		Engine.Run (1);
		Assert.DoesNotContain (tap, Engine.live);
		Engine.Run (1);
		Assert.NotEqual (ys, Ys ());
		Assert.True (Emits);
	}

	[Fact]
	public void FloorTileMakesOneSuccessorSpeedsUpAndShrinksAway ()
	{
		Play ();
		GameObject tile = Move ("Ground", 4.25f);
		Engine.Run (2);
		GameObject[] tiles = Engine.live.FindAll (go => go.name == "Ground").ToArray ();
		Assert.Equal (2, tiles.Length);
		// The successor is expected 0.64 above the tile, compared to three decimals.
		Assert.Equal (0.64f, tiles[1].transform.position.y - tile.transform.position.y, 3);
		GroundController ground = tile.GetComponent<GroundController> ();
		// Speed should follow the score rather than the frames run, so each step sets the score
		// and checks the speed after one frame.
		foreach ((int score, float speed) in new[] { (10, 3.5f), (15, 4.3f), (70, 7f) }) {
			PlayerleftControll.score = score;
			Engine.Run (1);
			Assert.Equal (speed, ground.speed);
		}
		Move ("Ground", -4.5f);
		float scale = tile.transform.localScale.x;
		Engine.Run (1);
		Assert.True (tile.transform.localScale.x < scale);
		// The shrinking tile should last 75 frames after its move and go in the 76th, which is
		// 1.52 seconds at 0.02 seconds a frame.
		Engine.Run (74);
		Assert.Contains (tile, Engine.live);
		Engine.Run (1);
		Assert.DoesNotContain (tile, Engine.live);
	}

	[Fact]
	public void StartFloorScrollsAndShrinks ()
	{
		Play ();
		GameObject floor = Move ("startGround", -4.5f);
		Engine.Run (1);
		Assert.True (floor.transform.position.y < -4.5f);
		Assert.True (floor.transform.localScale.x < 1);
	}

	[Fact]
	public void BackdropMakesOneSuccessorAndGoes ()
	{
		Play ();
		GameObject bg = Move ("bg", 0.01f);
		Engine.Run (2);
		GameObject next = Assert.Single (Engine.live, go => go.name == "bg(Clone)");
		// The next backdrop is expected exactly 12 above this one, compared to three decimals.
		Assert.Equal (12, next.transform.position.y - bg.transform.position.y, 3);
		Move ("bg", -12.99f);
		Engine.Run (1);
		Assert.DoesNotContain (bg, Engine.live);
	}

	[Fact]
	public void ObstacleScoresOnceMakesOneSuccessorAndGoes ()
	{
		Play ();
		GameObject obs = Move ("obs", -1.45f);
		Engine.Run (5);
		Assert.Equal (1, PlayerleftControll.score);
		GameObject next = Assert.Single (Engine.live, go => go.name == "obs(Clone)");
		// Obstacle placement is random, so the gap is checked only to lie between 6 and 16, with
		// 0.01 of slack for float rounding.
		Assert.InRange (next.transform.position.y - obs.transform.position.y, 5.99f, 16.01f);
		Move ("obs", -8.05f);
		Engine.Run (1);
		Assert.DoesNotContain (obs, Engine.live);
	}

	[Fact]
	public void TouchingAnObstacleStopsTheWorld ()
	{
		Play ();
		// At the player's height and x 0, the two boxes of scale 1 overlap, because a gap of 0
		// times 2 is less than 1 plus 1, so Touch sends OnTriggerEnter.
		Move ("obs", GameObject.Find ("player").transform.position.y);
		Engine.Run (2);
		Assert.True (PlayerleftControll.die);
		float[] ys = Ys ();
		// Once the player is dead, a further frame must change no height.
		Engine.Run (1);
		Assert.Equal (ys, Ys ());
		Assert.False (Emits);
	}

	[Fact]
	public void ReplayRestartsAndEscapeLeaves ()
	{
		Play ();
		GameObject player = GameObject.Find ("player");
		PlayerleftControll.score = 5;
		PlayerleftControll.die = true;
		// Replay is expected to reload the level inside the click; Click's second Start then runs
		// the new player's Start, which clears score and die.
		Engine.Click ("replay");
		Assert.NotSame (player, GameObject.Find ("player"));
		Assert.Equal (0, PlayerleftControll.score);
		Assert.False (PlayerleftControll.die);
		Assert.True (Cameracontroller.resset);
		// The key counts only until the end of the next frame, when Input.down is cleared.
		Engine.Press (KeyCode.Escape);
		Engine.Run (1);
		Assert.NotNull (GameObject.Find ("Play"));
	}
}
