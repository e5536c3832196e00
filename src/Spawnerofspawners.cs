using UnityEngine;

public class Spawnerofspawners : MonoBehaviour {
	//Spawns spawners.  Each x amount of time I Spawn a random spawner at a random spot.  Used to create a more dynamic game
	public GameObject[] spawners;         //the spawn point can have muliple diferent spawners and ones with and without randomization//
	//values determined for the spawners purposefully//
	public float averagenumbertospawn=1;
	public float timetospawn=2;
	public float numbertospawn=1;

	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update () {
		// The first batch comes after 2 seconds; later ones come after 30 to 59 whole seconds.
		if(timetospawn==0||timetospawn<0)
		{
			numbertospawn=averagenumbertospawn;
			//spawns the numbertospawn(taken from the average number)
			for(int a=0;a<numbertospawn;a++)
			{
				//Step 0: Choose random spawner that can spawn
				int selectedspawner=Random.Range(0,spawners.Length);
				//Step 1: pick random x start.
				int xcoord=Random.Range(-46,46);
				//Step 2: pick random y start near the top.
				int ycoord=Random.Range(46-15,46);
				//instiate//
				Instantiate(spawners[selectedspawner],new Vector3(xcoord,ycoord,0),transform.rotation);
				}
				
			//creates a random time before next spawn//
			timetospawn=Random.Range(30,60);
			//increments the average number//
			averagenumbertospawn=averagenumbertospawn+.5f;
		}else{timetospawn -= Time.deltaTime;}
		
	}
}
