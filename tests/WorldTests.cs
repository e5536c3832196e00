/*
 * Checks spawning: standalone spawners, the endless wave sizes, story waves with the children
 * choice and the snail boss, and how the music player switches tracks. The level tests count layer
 * 8 with Arena.Enemies, so a snake's segments do not inflate the counts. Clearing layer 8 with
 * Arena.Clear is what starts the next wave.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests {
	[Fact]
	public void SpawnersSpawnOnTheirTimersAndPickupsGoWhenTheirLifespanEnds() {
		Upgrades shop = Arena.Empty();
		shop.numberOfFriendlySpawnUpgrades = 3;
		Arena.Place(Scenes.enemySpawner, -40, 40);
		Arena.Place(Scenes.allySpawner, 40, 40);
		Arena.Place(Scenes.pickupSpawner, 0, -40);
		// The spawner of spawners is given only enemySpawner, so what it adds can be counted by
		// that clone's name.
		new GameObject("Spawner of spawners").AddComponent<Spawnerofspawners>().spawners = new[] { Scenes.enemySpawner };
		Engine.Step();
		// In the first step each spawner fires once: one enemy, and three friendlies to match the
		// 3 friendly spawn upgrades.
		Assert.Equal(1, Arena.Count("Enemy(Clone)"));
		Assert.Equal(3, Arena.Count("Friendly(Clone)"));
		GameObject pickup = GameObject.Find("SafeZone(Clone)");
		Engine.Run(2.1f);
		// By 2.1 s a second EnemySpawner exists. By 10.1 s the two enemy spawners have made 3
		// enemies in total, and the pickup has outlived its span.
		Assert.Equal(2, Arena.Count("EnemySpawner(Clone)"));
		Engine.Run(8);
		Assert.Equal(3, Arena.Count("Enemy(Clone)"));
		Assert.True(pickup == null);
	}

	[Fact]
	public void EndlessWaveNSpawnsOnePlusNSquaredWhenLayerEightIsEmpty() {
		Arena.Load(1);
		// Only the spawner of spawners is disabled, so the endless waves still run.
		GameObject.Find("Spawner of spawners").GetComponent<Spawnerofspawners>().enabled = false;
		Engine.Step();
		WaveArenaLoader waves = GameObject.Find("Waves").GetComponent<WaveArenaLoader>();
		Assert.Equal(1, waves.waveNumber);
		// Wave n spawns 1 + n² enemies: wave 1 gives 1 + 1 = 2, and wave 2, started by clearing
		// layer 8, gives 1 + 4 = 5.
		Assert.Equal(2, Arena.Enemies());
		Arena.Clear(8);
		Engine.Run(0.1f);
		Assert.Equal(2, waves.waveNumber);
		Assert.Equal(5, Arena.Enemies());
	}

	[Fact]
	public void StoryWavesComeAfterOneSecondThenEachWhenLayerEightIsEmpty() {
		Arena.Load(2);
		Engine.Run(0.9f);
		Assert.Equal(0, Arena.Enemies());
		Engine.Run(0.2f);
		// The first story wave arrives between 0.9 and 1.1 s with 10 Enemy and 5 Shotgun clones,
		// and the 15 are still there at 2.1 s.
		Assert.Equal(10, Arena.Count("Enemy(Clone)"));
		Assert.Equal(5, Arena.Count("Shotgun(Clone)"));
		Engine.Run(1);
		Assert.Equal(15, Arena.Enemies());
		Arena.Clear(8);
		Engine.Run(0.1f);
		Assert.Equal(3, Arena.Count("Snails(Clone)"));
	}

	[Fact]
	public void ChildrenChoiceFreezesTimeAndRaiseOrRazeDoWhatTheySay() {
		// Seed 29 rolls the children for the first wave.
		Arena.Load(2, 29);
		Engine.Run(1.1f);
		Assert.True(Arena.Drew("[box] A ship with innocent children inside has been found"));
		Assert.Equal(0, Time.timeScale);
		// Raising the children unfreezes time and sets shotgunUpgrades to 2.
		Arena.Click("Raise the Children");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Arena.Shop.shotgunUpgrades);

		Arena.Load(2, 29);
		Engine.Run(1.1f);
		OverallSpawnerStory story = GameObject.Find("Story waves").GetComponent<OverallSpawnerStory>();
		int wave = story.wave;
		// Razing unfreezes time and sets numberOfBulletUpgrade to 5 and BulletDamage to 3. It also
		// moves the story on by one wave.
		Arena.Click("Raze the Children");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(5, Arena.Shop.numberOfBulletUpgrade);
		Assert.Equal(3, Arena.Shop.BulletDamage);
		Assert.Equal(wave + 1, story.wave);
	}

	[Fact]
	public void SnailBossComesInPlaceOfAWave() {
		// Seed 63 rolls the boss for the first wave.
		Arena.Load(2, 63);
		Engine.Run(1.1f);
		GameObject boss = GameObject.Find("Snails(Clone)");
		// The boss is the only enemy, with 50 health and a Range of 50.
		Assert.Equal(1, Arena.Enemies());
		Assert.Equal(50, boss.GetComponent<Health>().health);
		Assert.Equal(50, boss.GetComponent<Snails>().Range);
	}

	[Fact]
	public void OneTrackPlaysAndAnotherIsPickedWhenItsLengthRunsOut() {
		Arena.Load(1);
		Arena.Quiet();
		Engine.Step();
		AudioPlayer music = GameObject.Find("Music").GetComponent<AudioPlayer>();
		// Exactly one AudioSource in myMusic is enabled, and howLongisSong starts at that clip's
		// length. Once the length has run out, one track is enabled again and the counter has been
		// reset to within 0.2 s of the new clip's length.
		Assert.Single(music.myMusic, s => s.enabled);
		Assert.Equal(music.whichSong.clip.length, music.howLongisSong);
		Engine.Run(music.whichSong.clip.length + 0.1f);
		Assert.Single(music.myMusic, s => s.enabled);
		Assert.InRange(music.howLongisSong, music.whichSong.clip.length - 0.2f, music.whichSong.clip.length);
	}
}
