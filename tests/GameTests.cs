using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void FloorWaitsForTap ()
	{
		GameObject tap = new GameObject ("tap");
		GameObject tile = new GameObject ("Ground");
		tile.transform.position = new Vector3 (0, 10, 0);
		tile.AddComponent (typeof (GroundController));
		Engine.Run (2);
		Assert.Equal (10, tile.transform.position.y);
		Object.Destroy (tap);
		Engine.Run (2);
		Assert.True (tile.transform.position.y < 10);
	}
}
