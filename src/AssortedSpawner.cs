using UnityEngine;

/// <summary>
/// Every 2 to 5 seconds, spawns a random number of random pickups near this object.
/// </summary>
public class AssortedSpawner : MonoBehaviour {
	public GameObject[] thingstospawn;
	public float spawnDelay;
	public int maxToSpawn = 1;
	public int numbertospawn = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(spawnDelay == 0 | spawnDelay<0)
		{
			// The int upper bound is exclusive, so the +1 lets maxToSpawn itself be rolled.
			numbertospawn = UnityEngine.Random.Range(1,maxToSpawn+1);
			for(float q=1;q<(numbertospawn+1);q+=1)
			{
				int e = UnityEngine.Random.Range(0,thingstospawn.Length);
				// Integer division: 5/numbertospawn is 5 for one item and 2 for two, and every
				// item in a batch uses the same position.
				Instantiate(thingstospawn[e],new Vector3(transform.position.x-5+(5/numbertospawn),transform.position.y,0),transform.rotation);
			}
			
			spawnDelay = UnityEngine.Random.Range(2,6);
		}
		else
		{
			spawnDelay -= Time.deltaTime;
		}
	}
}
