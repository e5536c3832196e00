/*
 * Builds the game's content in code. Register first sets which layer pairs never touch, then
 * builds every prefab template into the static fields, then registers four scene builders under
 * indexes 0 to 3. Prefabs come from Engine.Prefab, so they stay out of the scene; scene builders
 * clone them with Place or hand them to spawning components as references. Because the builders
 * read the static fields, Register must run before the first Engine.LoadLevel.
 */
using UnityEngine;

/// <summary>
/// The prefabs and the four scenes, built in code from the project's own components, as the
/// engine's editor would hold them. Art and music are blank placeholders.
/// </summary>
public static class Scenes {
	public static GameObject player, perspectivePlayer, friendlyBullet, explosion, enemyBullet;
	public static GameObject enemy, charger, enemyTurret, harderShotGun, shotgun, snails, snake, clock;
	public static GameObject friendly, friendlyTurret, salamander;
	public static GameObject enemySpawner, allySpawner, pickupSpawner, safeZone;

	/// <summary>
	/// Layers: 8 enemies, 9 the player and allies, 10 their bullets, 11 enemy bullets, 13 enemy
	/// spawners. Registers the scenes under their build indexes.
	/// </summary>
	public static void Register() {
		// Engine.Contacts skips any pair whose layers were ignored here: 9 with 10 keeps the
		// player's and allies' bullets off them, 8 with 11 keeps enemy bullets off enemies, and
		// the last three keep bullets from touching bullets.
		Physics.IgnoreLayerCollision(9, 10);
		Physics.IgnoreLayerCollision(8, 11);
		Physics.IgnoreLayerCollision(10, 10);
		Physics.IgnoreLayerCollision(11, 11);
		Physics.IgnoreLayerCollision(10, 11);
		MakePrefabs();
		Engine.Register(0, Title);
		Engine.Register(1, Endless);
		Engine.Register(2, Story);
		Engine.Register(3, Credits);
	}

	static void MakePrefabs() {
		// A prefab must be built before another prefab stores it, or the field is set to null: the
		// explosion comes before friendlyBullet, and both bullets before every unit that fires
		// them.
		explosion = Body("Explosion", "Untagged", 10, 2);
		explosion.AddComponent<Explosion>();
		explosion.AddComponent<DoDamage>();
		friendlyBullet = Body("FriendlyBullet", "Untagged", 10, 0.25f);
		FriendlyBullets friendlyBullets = friendlyBullet.AddComponent<FriendlyBullets>();
		friendlyBullets.Explosion = explosion;
		friendlyBullets.bulletspeed = 20;
		friendlyBullet.AddComponent<DoDamage>();
		friendlyBullet.AddComponent<SelfDestructOnContact>();
		enemyBullet = Body("EnemyBullet", "EnemyBullet", 11, 0.25f);
		enemyBullet.AddComponent<EnemyBullets>().bulletspeed = 10;
		enemyBullet.AddComponent<DoDamage>();
		enemyBullet.AddComponent<SelfDestructOnContact>();

		player = MakePlayer("Player", false);
		perspectivePlayer = MakePlayer("Player(Perspective)", true);

		enemy = Unit("Enemy", 8, 3);
		enemy.AddComponent<Enemy>().EnemyBullet = enemyBullet;
		charger = Unit("Charger", 8, 3);
		charger.tag = "ChargingEnemy";
		charger.AddComponent<EnemyCharger>().enemyspeed = 3;
		charger.AddComponent<DoDamage>();
		enemyTurret = Unit("EnemyTurret", 8, 3);
		enemyTurret.AddComponent<EnemyTurrents>().Bullet = enemyBullet;
		harderShotGun = Unit("HarderShotGun", 8, 3);
		harderShotGun.AddComponent<HarderShotGun>().EnemyBullet = enemyBullet;
		shotgun = Unit("Shotgun", 8, 3);
		shotgun.AddComponent<Shotgun>().EnemyBullet = enemyBullet;
		snails = Unit("Snails", 8, 3);
		snails.AddComponent<Snails>().EnemyBullet = enemyBullet;
		snake = Unit("Snake", 8, 3);
		snake.AddComponent<SnakeHead>().EnemyBullet = enemyBullet;
		// Three segments, each with Health 2, at z = -1.5, -3 and -4.5 behind the head. The head
		// sits at the origin with no rotation, so these world positions equal the local offsets,
		// and Instantiate copies local offsets, so each clone keeps its segments behind it.
		for (int i = 1; i <= 3; i++) {
			GameObject segment = Unit("SnakeSegment", 8, 2);
			segment.AddComponent<SnakeSeg>().EnemyBullet = enemyBullet;
			segment.transform.parent = snake.transform;
			segment.transform.position = new Vector3(0, 0, -1.5f * i);
		}
		clock = Unit("Clock", 8, 3);
		Clock clockScript = clock.AddComponent<Clock>();
		// The clock refers to its own prefab; Instantiate remaps any reference into the cloned
		// tree, so each placed clock points at itself. finalForm lies outside that tree, so clones
		// keep pointing at the harderShotGun prefab.
		clockScript.clock = clock;
		clockScript.finalForm = harderShotGun;
		clockScript.startingDivisionTimer = 10;
		clockScript.divisionTimer = 10;

		// Allies share layer 9 with the player, so the same ignore rules apply to them.
		friendly = Unit("Friendly", 9, 5);
		friendly.AddComponent<FriendlyScript>().FriendlyBullet = friendlyBullet;
		friendlyTurret = Unit("FriendlyTurret", 9, 5);
		friendlyTurret.AddComponent<FriendlyTurrents>().Bullet = friendlyBullet;
		salamander = Unit("Salamander", 9, 5);
		salamander.AddComponent<Salamander>().Bullet = friendlyBullet;

		enemySpawner = Unit("EnemySpawner", 13, 10);
		enemySpawner.AddComponent<Spawning>().spawn = enemy;
		allySpawner = Unit("AllySpawner", 9, 10);
		allySpawner.AddComponent<Spawning>().spawn = friendly;
		// The safe zone and pickup spawner get no collider and no Health, so Contacts never
		// considers them.
		safeZone = Engine.Prefab("SafeZone");
		safeZone.AddComponent<SafeZones>().lifespan = 10;
		pickupSpawner = Engine.Prefab("PickupSpawner");
		pickupSpawner.AddComponent<AssortedSpawner>().thingstospawn = new GameObject[] { safeZone };
	}

	/// <summary>
	/// Contacts only looks at objects with a SphereCollider, so every Body can touch and be
	/// touched.
	/// </summary>
	static GameObject Body(string name, string tag, int layer, float radius) {
		GameObject o = Engine.Prefab(name);
		o.tag = tag;
		o.layer = layer;
		o.AddComponent<SphereCollider>().radius = radius;
		return o;
	}

	static GameObject Unit(string name, int layer, float health) {
		GameObject o = Body(name, "Untagged", layer, 0.5f);
		o.AddComponent<Health>().health = health;
		return o;
	}

	/// <summary>
	/// The tag is set to the name, so the two player prefabs are told apart by tag. The turret is a
	/// collider-less child; Instantiate clones children too, so it comes with every placed player.
	/// </summary>
	static GameObject MakePlayer(string name, bool perspective) {
		GameObject p = Unit(name, 9, 10);
		p.tag = name;
		p.AddComponent<Player>().playerspeed = 10;
		GameObject turret = Engine.Prefab("Turret");
		turret.transform.parent = p.transform;
		PlayerTurrent turrent = turret.AddComponent<PlayerTurrent>();
		turrent.bullets = friendlyBullet;
		turrent.usePerspectivePartofCode = perspective;
		return p;
	}

	/// <summary>A prefab placed in a scene keeps the prefab's name.</summary>
	static GameObject Place(GameObject prefab) {
		GameObject o = (GameObject)Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
		// Instantiate appends "(Clone)" only to the root; children already keep their names.
		o.name = prefab.name;
		return o;
	}

	static void Title() {
		new GameObject("Title").AddComponent<Introduction>();
	}

	static void Credits() {
		new GameObject("Credits").AddComponent<Credits>();
	}

	static void Endless() {
		// The HUD object carries both the death check and the respawn, each given both player
		// prefabs.
		GameObject hud = DeathSentences();
		DeathSentence sentence = hud.AddComponent<DeathSentence>();
		sentence.playertype1 = player;
		sentence.playertype2 = perspectivePlayer;
		RespawnPlayer respawn = hud.AddComponent<RespawnPlayer>();
		respawn.playertype1 = player;
		respawn.playertype2 = perspectivePlayer;
		// Place puts each clone at the origin, so the ally turret and salamander are then moved to
		// x = -5 and x = 5.
		Place(player);
		Place(friendlyTurret).transform.position = new Vector3(-5, 0, 0);
		Place(salamander).transform.position = new Vector3(5, 0, 0);
		Arena();
		new GameObject("Spawner of spawners").AddComponent<Spawnerofspawners>().spawners = new GameObject[] { enemySpawner, allySpawner, pickupSpawner };
		new GameObject("Waves").AddComponent<WaveArenaLoader>().spawns = new GameObject[] { enemy, charger, enemyTurret, harderShotGun, shotgun, snails, snake, clock };
	}

	/// <summary>The story's waves use spawns by index: 5 must be the Snails enemy, for the boss.</summary>
	static void Story() {
		GameObject hud = DeathSentences();
		DeathSentenceForStory sentence = hud.AddComponent<DeathSentenceForStory>();
		sentence.playertype1 = player;
		sentence.playertype2 = perspectivePlayer;
		PlayerRespawnStory respawn = hud.AddComponent<PlayerRespawnStory>();
		respawn.playertype1 = player;
		respawn.playertype2 = perspectivePlayer;
		Place(perspectivePlayer);
		Arena();
		// Snails is at index 5 here and in the endless list; reordering this array changes which
		// prefab each index picks.
		new GameObject("Story waves").AddComponent<OverallSpawnerStory>().spawns = new GameObject[] { enemy, shotgun, harderShotGun, enemyTurret, charger, snails, clock, snake };
	}

	/// <summary>
	/// The HUD's object. Its own Health is what the HUD reads when no player is left; it is
	/// switched off, so that at 0 it never destroys its object.
	/// </summary>
	static GameObject DeathSentences() {
		// This object is in the scene, so each AddComponent runs Awake at once, before the fields
		// set on the following lines.
		GameObject hud = new GameObject("Death Sentences");
		hud.AddComponent<Upgrades>();
		Health own = hud.AddComponent<Health>();
		own.health = 0;
		own.enabled = false;
		return hud;
	}

	/// <summary>Background, music, and walls with a river at the arena's edges, 50 from the middle.</summary>
	static void Arena() {
		new GameObject("Background").AddComponent<Background1>();
		GameObject music = new GameObject("Music");
		// GetComponent finds only the first of two sources on one object, so both are handed over
		// in the array.
		AudioSource first = music.AddComponent<AudioSource>(), second = music.AddComponent<AudioSource>();
		first.clip = new AudioClip("Track 1", 120);
		second.clip = new AudioClip("Track 2", 90);
		first.enabled = second.enabled = false;
		music.AddComponent<AudioPlayer>().myMusic = new AudioSource[] { first, second };
		// A sphere of radius 1000 centred 1050 away has its near face 50 from the middle. Contacts
		// needs distance below the summed radii, so a unit of radius 0.5 touches the east wall
		// once its centre passes x = 49.5.
		Edge("Wall", "Wall", new Vector3(-1050, 0, 0));
		Edge("Wall", "Wall", new Vector3(1050, 0, 0));
		Edge("Wall", "Wall", new Vector3(0, 1050, 0));
		Edge("River", "RIVER", new Vector3(0, -1050, 0));
	}

	/// <summary>A flat edge, as the face of a very large sphere.</summary>
	static void Edge(string name, string tag, Vector3 centre) {
		GameObject edge = new GameObject(name);
		edge.tag = tag;
		edge.transform.position = centre;
		edge.AddComponent<SphereCollider>().radius = 1000;
		edge.AddComponent<DoDamage>();
	}
}
