using UnityEngine;

public class Spawning : MonoBehaviour 
{
	public GameObject spawn;
	public float spawnDelay;
	public float startingSpawnDelay=10;
	public float numbertospawn=1;
	public float maxToSpawn=1;
	// Use this for initialization
	void Start () {
		// This divides only once at Start; e.g. 10 with numbertospawn 2 gives a 5-second delay.
		startingSpawnDelay=startingSpawnDelay/numbertospawn;
	}
	
	//Controls spawning.  Numbertospawn will control how many are spawned//
	// Update is called once per frame
	void Update () {
		//spawn delay will be reset until it is somewhat zero//
		if(spawnDelay<0||spawnDelay==0)
		{
			// The float Range includes maxToSpawn and can return fractions; the loop then rounds
			// the count up.
			numbertospawn=Random.Range(1,maxToSpawn);
			//upgrades control on number to spawn//
			if(gameObject.layer==9){numbertospawn=maxToSpawn*GameObject.Find("Death Sentences").GetComponent<Upgrades>().numberOfFriendlySpawnUpgrades;}
			//spawns any where from 1 to max spawn//
			for(float a=1;a<numbertospawn+1;a++)
			{
				// The spawns spread across 10 units to the right of x-5, at steps of 10/n.
				Instantiate(spawn,new Vector3(transform.position.x-5+10/numbertospawn*a,transform.position.y,0),transform.rotation);
			}
			//spawner delay resets//
			spawnDelay=startingSpawnDelay;
		}else{spawnDelay -= Time.deltaTime;}
	}
}
