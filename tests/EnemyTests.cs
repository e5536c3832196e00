/*
 * Checks how enemies pick targets, move and fire by placing prefabs near bare bait objects on
 * layer 9 in an empty scene. FiredFrom counts bullet clones that still sit within 0.01 of a
 * shooter, so it sees a volley only as it spawns, before the bullets move off. Tests step frame by
 * frame where the moment of a volley matters and use Engine.Run where only the end state does.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests {
	static int FiredFrom(GameObject shooter, string bullet = "EnemyBullet(Clone)") {
		return Engine.Live.Count(o => o.name == bullet && Vector3.Distance(o.transform.position, shooter.transform.position) < 0.01f);
	}

	[Fact]
	public void HuntersGoForTheNearestStopInsideSixAndFireTheirVolley() {
		// Each prefab is listed with the number of bullets one volley spawns at once: 1 for the
		// plain enemy, 5 for the shotgun, 13 for the harder shotgun, and 1 for snails and the
		// snake.
		foreach (var (prefab, volley) in new[] { (Scenes.enemy, 1), (Scenes.shotgun, 5), (Scenes.harderShotGun, 13), (Scenes.snails, 1), (Scenes.snake, 1) }) {
			Arena.Empty();
			GameObject near = Arena.Bait(9, 0, 0);
			Arena.Bait(9, 30, 0);
			GameObject hunter = Arena.Place(prefab, 9, 0);
			int shots = 0;
			// The loop steps at most 100 frames and stops at the first frame with any bullet on
			// the hunter, so shots holds one volley's size rather than a running total.
			for (int frame = 0; frame < 100 && shots == 0; frame++) {
				Engine.Step();
				shots = FiredFrom(hunter);
			}
			Assert.Equal(volley, shots);
			Engine.Run(5);
			// The bait at x 0 is 9 units from the hunter and the one at x 30 is 21 units away.
			// After 5 s the hunter has closed on the nearer bait and stopped between 5.9 and 6
			// units from it.
			Assert.InRange(Vector3.Distance(hunter.transform.position, near.transform.position), 5.9f, 6);
		}
	}

	[Fact]
	public void HunterWithNoOpponentTargetsItselfHoldsFireAndFiresAtOnceWhenOneComes() {
		Arena.Empty();
		GameObject hunter = Arena.Place(Scenes.enemy, 0, 0);
		Engine.Run(3);
		// With no layer 9 object present, Target falls back to the hunter itself and nothing is
		// fired. A bait placed 5 units away is then shot at in the very next frame, with no delay.
		Assert.Equal(hunter, hunter.GetComponent<Enemy>().Target);
		Assert.Equal(0, Arena.Count("EnemyBullet(Clone)"));
		Arena.Bait(9, 5, 0);
		Engine.Step();
		Assert.Equal(1, FiredFrom(hunter));
	}

	[Fact]
	public void ATargetThatGoesOrLeavesRangeGivesWayToTheNextNearest() {
		Arena.Empty();
		GameObject first = Arena.Bait(9, 3, 0), next = Arena.Bait(9, 12, 0);
		// The turret first holds the bait at 3 units. Once that bait is destroyed it moves on to
		// the one at 12 units.
		GameObject turret = Arena.Place(Scenes.enemyTurret, 0, 0);
		Engine.Run(0.5f);
		Object.Destroy(first);
		Engine.Run(0.1f);
		Assert.Equal(next, turret.GetComponent<EnemyTurrents>().Target);
		// Arena.Empty resets the engine, so the second half starts from a clean scene. Moving the
		// first bait to x 40 takes it out of reach, and the hunter switches to the bait 10 units
		// behind it.
		Arena.Empty();
		first = Arena.Bait(9, 5, 0);
		next = Arena.Bait(9, -10, 0);
		GameObject hunter = Arena.Place(Scenes.enemy, 0, 0);
		Engine.Run(0.5f);
		first.transform.position = new Vector3(40, 0, 0);
		Engine.Step();
		Assert.Equal(next, hunter.GetComponent<Enemy>().Target);
	}

	[Fact]
	public void ChargerRamsItsTargetAndGoesLeavingItTrampled() {
		Arena.Empty();
		GameObject player = Arena.Place(Scenes.player, 0, 0);
		// The charger starts 4 units from the player and rams it within 2 s. It destroys itself
		// and leaves the player one health down, with "Trampled" recorded.
		GameObject charger = Arena.Place(Scenes.charger, 4, 0);
		Engine.Run(2);
		Assert.True(charger == null);
		Assert.Equal("Trampled", player.GetComponent<Health>().lastattack);
		Assert.Equal(9, player.GetComponent<Health>().health);
	}

	[Fact]
	public void TurretsAndSegmentsFireAtWhatIsInReachWithoutMoving() {
		Arena.Empty();
		Arena.Bait(9, 0, 0);
		GameObject turret = Arena.Place(Scenes.enemyTurret, 8, 0);
		GameObject snake = Arena.Place(Scenes.snake, -8, 0, 90);
		// Disabling SnakeHead keeps the snake in place. The shooters are every SnakeSeg object
		// plus the turret, four in all, and each sits 8 units from the bait. Comparing positions
		// before and after 75 frames shows that none of them moved.
		snake.GetComponent<SnakeHead>().enabled = false;
		var shooters = Engine.Live.Where(o => o.GetComponent<SnakeSeg>() != null).Append(turret).ToList();
		var places = shooters.Select(o => o.transform.position).ToList();
		var fired = new bool[shooters.Count];
		for (int frame = 0; frame < 75; frame++) {
			Engine.Step();
			for (int i = 0; i < shooters.Count; i++) { fired[i] |= FiredFrom(shooters[i]) > 0; }
		}
		Assert.Equal(4, shooters.Count);
		Assert.All(fired, Assert.True);
		Assert.Equal(places, shooters.Select(o => o.transform.position));
	}

	[Fact]
	public void ClockDividesOnItsTimerAndBecomesItsFinalFormAtThreeDivisions() {
		Arena.Empty();
		Clock prefab = Scenes.clock.GetComponent<Clock>();
		// Setting both timers on the prefab applies them to the placed clock and to every clock
		// made by division. Counts then double from 1 to 2 by 1.1 s and to 4 by 2.1 s. By 3.6 s
		// all clocks are gone and 8 HarderShotGun clones, two per clock, stand in their place.
		prefab.startingDivisionTimer = prefab.divisionTimer = 1;
		Arena.Place(Scenes.clock, 0, 0);
		Engine.Run(1.1f);
		Assert.Equal(2, Engine.Live.Count(o => o.GetComponent<Clock>() != null));
		Engine.Run(1);
		Assert.Equal(4, Engine.Live.Count(o => o.GetComponent<Clock>() != null));
		Engine.Run(1.5f);
		Assert.Equal(0, Engine.Live.Count(o => o.GetComponent<Clock>() != null));
		Assert.Equal(8, Arena.Count("HarderShotGun(Clone)"));
	}

	[Fact]
	public void AlliesHuntLayerEightAndTheSalamanderAlsoThirteen() {
		// The endless scene holds the turret left and the Salamander right of the player; a bait
		// 8 further out is in reach of that ally alone. The plain Friendly is placed far right.
		foreach (var (name, layer, hunts) in new[] { ("Friendly", 8, true), ("FriendlyTurret", 8, true), ("Salamander", 13, true), ("Friendly", 13, false) }) {
			Arena.Load(1);
			Arena.Quiet();
			GameObject ally = name == "Friendly" ? Arena.Place(Scenes.friendly, 20, 0) : GameObject.Find(name);
			// away points along x away from the origin, to the left for an ally at negative x. A
			// hunting ally ends up facing that way and has fired at least one friendly bullet.
			Vector3 away = ally.transform.position.x < 0 ? -Vector3.right : Vector3.right;
			Arena.Bait(layer, ally.transform.position.x + 8 * away.x, 0);
			Engine.Run(1.5f);
			Assert.Equal(hunts, Arena.Count("FriendlyBullet(Clone)") > 0);
			Assert.Equal(hunts, Vector3.Distance(ally.transform.forward, away) < 0.001f);
		}
	}
}
