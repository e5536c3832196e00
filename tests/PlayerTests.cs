/*
 * Exercises the player's two forms: moving, aiming and firing the turret, the shotgun spread,
 * swapping forms with space, regenerating health and background parallax. Most tests place a
 * player prefab in an empty scene, so only the Upgrades fields a test sets affect it. The swap,
 * regeneration and background tests need the endless level's own player and background.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayerTests {
	[Fact]
	public void UpAndRightTogetherMoveUpFullAndRightByRootTwoAndRightAloneFull() {
		Arena.Empty();
		GameObject player = Arena.Place(Scenes.player, 0, 0);
		int speed = player.GetComponent<Player>().playerspeed;
		Engine.Press("w");
		Engine.Press("d");
		Engine.Run(1);
		Assert.Equal(speed, player.transform.position.y, 3);
		Assert.Equal(speed / Mathf.Sqrt(2), player.transform.position.x, 3);
		// Sideways alone goes at full speed.
		Engine.Release("w");
		Engine.Run(1);
		Assert.Equal(speed + speed / Mathf.Sqrt(2), player.transform.position.x, 3);
	}

	[Fact]
	public void TurretFacesTheMouseAndFiresAfterItsDelayWithUpgradedDamage() {
		// BulletDamage 3 is copied onto each bullet's DoDamage, and the 10 fire delay upgrades
		// shorten the wait between shots.
		Upgrades shop = Arena.Empty();
		shop.BulletDamage = 3;
		shop.numberOfFireDelayUpgrades = 10;
		Arena.Place(Scenes.player, 0, 0);
		Engine.MoveMouse(740, 460);
		Engine.Press("mouse0");
		// The first shot is absent at 0.9 s and present by 1.1 s. A count of 1 at 1.8 s and 2 at
		// 1.9 s fits the 0.8 s delay. It also shows that the first bullet is still alive.
		Engine.Run(0.9f);
		Assert.True(Vector3.Distance(new Vector3(1, 1, 0) / Mathf.Sqrt(2), GameObject.Find("Turret").transform.forward) < 0.001f);
		Assert.Equal(0, Arena.Count("FriendlyBullet(Clone)"));
		Engine.Run(0.2f);
		GameObject bullet = GameObject.Find("FriendlyBullet(Clone)");
		Assert.Equal(3, bullet.GetComponent<DoDamage>().damage);
		// Each Speed of Fire upgrade takes 1/50 s off the delay: the next shot comes 0.8 s later.
		Engine.Run(0.7f);
		Assert.Equal(1, Arena.Count("FriendlyBullet(Clone)"));
		Engine.Run(0.1f);
		Assert.Equal(2, Arena.Count("FriendlyBullet(Clone)"));
	}

	[Fact]
	public void ShotgunUpgradesFanTheBulletsOutInThePlane() {
		Upgrades shop = Arena.Empty();
		shop.shotgunUpgrades = 3;
		Arena.Place(Scenes.player, 0, 0);
		Engine.MoveMouse(740, 360);
		Engine.Press("mouse0");
		Engine.Run(1.1f);
		var angles = Engine.Live.Where(o => o.name == "FriendlyBullet(Clone)").Select(o => o.transform.forward).ToList();
		Assert.All(angles, f => Assert.Equal(0, f.z, 4));
		// Three shotgun upgrades give three bullets. Atan2 of each forward gives its angle from
		// +x, and the angles are 0°, 10° and 20°, all in the xy plane.
		Assert.Equal(new[] { 0, 10, 20 }, angles.Select(f => (int)System.Math.Round(System.Math.Atan2(f.y, f.x) * 180 / System.Math.PI)).OrderBy(a => a));
	}

	[Fact]
	public void PerspectiveFormAimsByItsOwnRule() {
		Arena.Empty();
		Arena.Place(Scenes.perspectivePlayer, 0, 0);
		// x is read from the middle of 90% of the width, and the aim lies 5% of the width further right.
		Engine.MoveMouse(576, 700);
		Engine.Step();
		Transform turret = GameObject.Find("Turret").transform;
		Assert.True(Vector3.Distance(new Vector3(64, 340, 0).normalized, turret.forward) < 0.001f);
		Engine.MoveMouse(1200, 360);
		Engine.Step();
		// The mouse far to the right aims straight along +x. At (700, 200) neither rule applies,
		// so forward keeps the +x left by the previous step.
		Assert.True(Vector3.Distance(Vector3.right, turret.forward) < 0.001f);
		// Near the middle neither rule applies, and the turret keeps its direction.
		Engine.MoveMouse(700, 200);
		Engine.Step();
		Assert.True(Vector3.Distance(Vector3.right, turret.forward) < 0.001f);
	}

	[Fact]
	public void SpaceSwapsTheFormsAndCarriesHealthOver() {
		Arena.Load(1);
		Arena.Quiet();
		Engine.Step();
		GameObject.Find("Player").GetComponent<Health>().health = 7;
		// Each space press swaps the form: the old tag disappears, and the new form carries over
		// the same 7 health.
		Arena.Key("space");
		Assert.Null(GameObject.FindWithTag("Player"));
		Assert.Equal(7, GameObject.FindWithTag("Player(Perspective)").GetComponent<Health>().health);
		Arena.Key("space");
		Assert.Null(GameObject.FindWithTag("Player(Perspective)"));
		Assert.Equal(7, GameObject.FindWithTag("Player").GetComponent<Health>().health);
	}

	[Fact]
	public void HurtPlayerRegainsOneHealthAfterSixtySecondsThenEverySixtyOverRegeneration() {
		Arena.Load(1);
		Arena.Quiet();
		Engine.Step();
		Health health = GameObject.Find("Player").GetComponent<Health>();
		health.health = 8;
		// With 2 regeneration upgrades, the first point comes back at 60 s and the next 60 / 2 =
		// 30 s later. Health then stays at 10 through another 60 s, because it is already full.
		Arena.Shop.regenerationUpgrades = 2;
		Engine.Run(59.9f);
		Assert.Equal(8, health.health);
		Engine.Run(0.2f);
		Assert.Equal(9, health.health);
		Engine.Run(30.1f);
		Assert.Equal(10, health.health);
		Engine.Run(60);
		Assert.Equal(10, health.health);
	}

	[Fact]
	public void BackgroundFollowsThePlayerAtOneSixth() {
		Arena.Load(1);
		Arena.Quiet();
		Engine.Press("w");
		Engine.Run(1);
		// After holding w for 1 s, the background's y equals the player's y divided by 6, to four
		// decimals.
		Assert.Equal(GameObject.Find("Player").transform.position.y / 6, GameObject.Find("Background").transform.position.y, 4);
	}
}
