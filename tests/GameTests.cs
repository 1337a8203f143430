using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: these tests stay in one class, so they run one at a time.
public class GameTests
{
	static GameTests () => Program.Register ();

	static void Load (string level)
	{
		audiocontroll.enabel = true;
		Application.LoadLevel (level);
		Engine.Run (1);
	}

	static float[] Ys () => Engine.live.Select (go => go.transform.position.y).ToArray ();

	static audiocontroll Audio => GameObject.Find ("Audio(Clone)").GetComponent<audiocontroll> ();

	static AudioClip[] Played => Audio.GetComponent<AudioSource> ().played;

	static bool Emits => GameObject.Find ("particles").GetComponent<ParticleSystem> ().enableEmission;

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
	public void TapPromptHoldsTheWorldUntilTappedAndGone ()
	{
		Load ("Paly");
		float[] ys = Ys ();
		Engine.Run (2);
		Assert.Equal (ys, Ys ());
		Assert.False (Emits);
		GameObject tap = GameObject.Find ("tap");
		Engine.Click ("tap");
		Assert.True (tap.GetComponent<Animator> ().GetBool ("isrun"));
		Assert.False (tap.GetComponent<BoxCollider> ().enabled);
		Assert.True (Camera.main.GetComponent<BoxCollider> ().enabled);
		Engine.Run (199);
		Assert.Contains (tap, Engine.live);
		Engine.Run (1);
		Assert.DoesNotContain (tap, Engine.live);
		Engine.Run (1);
		Assert.NotEqual (ys, Ys ());
		Assert.True (Emits);
	}
}
