/*
 * Drives combat by building a scene with Arena, placing prefabs and then advancing simulated time
 * with Engine.Run or Engine.Step. It then reads Health, the Upgrades shop and the death HUD
 * components. The first three tests use the empty scene, which holds only the shop object. The
 * death tests load the endless level (1) or the story level (2) and call Quiet first, so only the
 * placed bullet or hazard can kill the player. Each load calls Engine.Reset, so every test reloads
 * before it places anything.
 */
using UnityEngine;
using Xunit;

public class CombatTests {
	[Fact]
	public void BulletTakesItsDamageOffABodyWithHealthAndGoes() {
		Arena.Empty();
		GameObject target = Arena.Place(Scenes.enemyTurret, 3, 0);
		Arena.Place(Scenes.friendlyBullet, 0, 0, 90);
		Engine.Run(0.5f);
		Assert.Equal(2, target.GetComponent<Health>().health);
		Assert.Equal(0, Arena.Count("FriendlyBullet(Clone)"));
	}

	[Fact]
	public void KilledEnemyPaysItsPointsAndAnExplosiveBulletLeavesAShortExplosion() {
		Upgrades shop = Arena.Empty();
		shop.explosiveBullets = true;
		GameObject target = Arena.Place(Scenes.enemyTurret, 3, 0);
		target.GetComponent<Health>().health = 1;
		Arena.Place(Scenes.friendlyBullet, 0, 0, 90);
		Engine.Run(0.2f);
		// This uses Unity's overloaded equality, which is true once the object is destroyed even
		// though the C# reference still exists.
		Assert.True(target == null);
		Assert.Equal(target.GetComponent<Health>().pointsWorth, shop.points);
		Assert.Equal(1, Arena.Count("Explosion(Clone)"));
		// The explosion exists at 0.2 s and is gone by 0.45 s, which bounds how long it lasts.
		Engine.Run(0.25f);
		Assert.Equal(0, Arena.Count("Explosion(Clone)"));
	}

	[Fact]
	public void BulletsGoWhenTheirLifespanEnds() {
		Arena.Empty();
		Arena.Place(Scenes.friendlyBullet, 0, 0);
		Arena.Place(Scenes.enemyBullet, 0, 0);
		// Neither bullet hits anything, so both live out their span: they are present at 9.9 s and
		// gone by 10.1 s, which brackets a ten-second lifespan.
		Engine.Run(9.9f);
		Assert.Equal(1, Arena.Count("FriendlyBullet(Clone)"));
		Assert.Equal(1, Arena.Count("EnemyBullet(Clone)"));
		Engine.Run(0.2f);
		Assert.Equal(0, Arena.Count("FriendlyBullet(Clone)"));
		Assert.Equal(0, Arena.Count("EnemyBullet(Clone)"));
	}

	[Fact]
	public void EndlessDeathKeepsEightyPercentShowsItsMessagePausesAndRespawnsAfterFiveSeconds() {
		// Quiet stops the waves and spawners, and the single Step runs a first frame before the
		// player is looked up.
		Arena.Load(1);
		Arena.Quiet();
		Engine.Step();
		GameObject.Find("Player").GetComponent<Health>().health = 1;
		Arena.Shop.points = 100;
		Arena.Place(Scenes.enemyBullet, 3, 0, 270);
		Engine.Run(0.5f);
		DeathSentence hud = GameObject.Find("Death Sentences").GetComponent<DeathSentence>();
		Assert.Null(GameObject.FindWithTag("Player"));
		// The player dies with 100 points and keeps 80 of them.
		Assert.Equal(80, Arena.Shop.points);
		Assert.True(hud.death);
		Assert.True(Arena.Drew("[box] " + hud.KillMessage));
		Assert.Equal(0, Time.timeScale);
		// After about 5 s the player is still absent; after 0.5 s more the clone is back and
		// timeScale is 1 again. The respawn countdown therefore advances even while timeScale is
		// 0.
		Engine.Run(4.5f);
		Assert.Null(GameObject.FindWithTag("Player"));
		Engine.Run(0.5f);
		Assert.NotNull(GameObject.Find("Player(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(hud.death);
	}

	[Fact]
	public void DeathMessageFollowsTheCause() {
		// Each case pairs the lastattack string that Health should record with an action that
		// kills a player on 1 health. A null message means the test only checks that some message
		// was set. Moving the player to y -49.6 gives "drowned", and moving it to x 49.6 gives
		// "Wall".
		var causes = new (string attack, System.Action<GameObject> kill, string message)[] {
			("drowned", p => p.transform.position = new Vector3(0, -49.6f, 0), "YOU WERE DROWNED(Note: The water is also radioactive)"),
			("Wall", p => p.transform.position = new Vector3(49.6f, 0, 0), "You were killed by an wall.  Did we not mention this?  I could have sworn we did."),
			// Out of the scene's allies' reach, so that they don't shoot the charger first.
			("Trampled", p => { p.transform.position = new Vector3(0, 30, 0); Arena.Place(Scenes.charger, 0, 33); }, null),
			("bullet", p => Arena.Place(Scenes.enemyBullet, 3, 0, 270), null),
		};
		foreach (var cause in causes) {
			Arena.Load(1);
			Arena.Quiet();
			Engine.Step();
			GameObject player = GameObject.Find("Player");
			player.GetComponent<Health>().health = 1;
			cause.kill(player);
			// Two seconds is enough for every cause, including the charger placed 3 units from the
			// player.
			Engine.Run(2);
			DeathSentence hud = GameObject.Find("Death Sentences").GetComponent<DeathSentence>();
			Assert.Equal(cause.attack, player.GetComponent<Health>().lastattack);
			Assert.True(hud.death);
			Assert.NotNull(hud.KillMessage);
			if (cause.message != null) { Assert.Equal(cause.message, hud.KillMessage); }
		}
	}

	[Fact]
	public void StoryDeathShowsItsMessageAndBringsBackTheFormLastSeen() {
		Arena.Load(2);
		Arena.Quiet();
		Engine.Step();
		GameObject.Find("Player(Perspective)").GetComponent<Health>().health = 1;
		Arena.Place(Scenes.enemyBullet, 3, 0, 270);
		Engine.Run(0.5f);
		DeathSentenceForStory hud = GameObject.Find("Death Sentences").GetComponent<DeathSentenceForStory>();
		Assert.True(hud.death);
		Assert.True(Arena.Drew("[box] " + hud.KillMessage));
		Assert.Equal(0, Time.timeScale);
		Engine.Run(5);
		Assert.NotNull(GameObject.Find("Player(Perspective)(Clone)"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(hud.death);
	}
}
