using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerTests {
	[Fact]
	public void UpAndRightTogetherMoveUpFullAndRightByRootTwo() {
		Engine.Reset();
		var player = new GameObject("Player").AddComponent<Player>();
		player.playerspeed = 3;
		Engine.Press("w");
		Engine.Press("d");
		Engine.Run(1);
		Assert.Equal(3, player.transform.position.y, 3);
		Assert.Equal(3 / Mathf.Sqrt(2), player.transform.position.x, 3);
	}
}
