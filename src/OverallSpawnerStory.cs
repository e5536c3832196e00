/*
 * This component runs the story mode's wave sequence. Each frame it rebuilds the array of layer-8
 * objects. The first wave starts once more than one second of real time has passed, and each later
 * wave starts when that array is empty; after the wave numbered 9, no branch matches. Every wave
 * start calls waveStart, which may flag a special wave; the normal spawns for that wave are then
 * skipped and the flag is cleared in the same frame. OnGUI freezes time while a children choice is
 * pending and applies the chosen upgrade on "Death Sentences".
 */
using UnityEngine;
using System.Linq;
public class OverallSpawnerStory : MonoBehaviour {
	public GameObject[] enemies;
	/// <summary>
	/// The wave layouts below index prefabs 0 to 7, so at least eight entries are needed.
	/// </summary>
	public GameObject[] spawns;
	public GameObject[] gameobjectsarray;
	public int wave;
	bool ChildrenFound;
	bool specialWave;
	GameObject SnailBoss;
	public System.Collections.Generic.List<GameObject> enemiesList = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> gameobjects = new System.Collections.Generic.List<GameObject>();
	int waveNum;
	
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	gameobjectsarray = FindObjectsOfType(typeof(GameObject)) as GameObject[];
	gameobjects=gameobjectsarray.ToList();
	for(int i =0;i<gameobjects.Count;i++){
			if(gameobjects[i].layer==8&&!enemies.Contains(gameobjects[i])){
				System.Array.Resize(ref enemies, enemies.Length+1);
				enemies[enemies.Length-1]=gameobjects[i];
			}
		}
		for (int i =0;i<enemies.Length;i++){
			if (enemies[i]==null){
			enemiesList=enemies.ToList();
			enemiesList.Remove(enemiesList[i]);
			enemies=enemiesList.ToArray();
			}
		}
	
	// realtimeSinceStartup counts from application start, not scene load, so a scene opened later
	// starts its first wave on the first frame.
	if(Time.realtimeSinceStartup>1 && wave ==0 && !specialWave){
		waveStart(wave);
		wave+=1;
		if(!specialWave){
	// Ten copies of spawns[0] in a row at y 30 from x -5 to 4, then five of spawns[1] at y 32 from
	// x -2.5 to 1.5.
	for (float i = 0; i < 10; i++){
			var enemy = (GameObject)Instantiate(spawns[0], new Vector3(-5+i, 30, 0), transform.rotation);
		}
		for (float i = 0; i < 5; i++){
			var enemy = (GameObject)Instantiate(spawns[1], new Vector3(-2.5f+i, 32, 0), transform.rotation);
		}
		}else{specialWave=false;}
	}else if(enemies.Length==0 && wave == 1 && !specialWave){
		waveStart(wave);
		wave+=1;
		if(!specialWave){
		for(float i = 0; i < 3; i++){
			var enemy = (GameObject)Instantiate(spawns[5], new Vector3(10+i, -20, 0), transform.rotation);}
		}else{specialWave=false;}
	}else if(enemies.Length==0 && wave == 2 && !specialWave){
		waveStart(wave);
		wave+=1;
		if(!specialWave){
		for(float i = 0; i < 2; i++){
			var enemy = (GameObject)Instantiate(spawns[4], new Vector3(10+i, -20, 0), transform.rotation);
			var enemy1 = (GameObject)Instantiate(spawns[3], new Vector3(10+i, -18, 0), transform.rotation);}
		}else{specialWave=false;}
	}else if(enemies.Length==0 && wave == 3 && !specialWave){
		waveStart(wave);
		wave+=1;
		if(!specialWave){
			for (float i = 0; i < 18; i++){
				var enemy = (GameObject)Instantiate(spawns[4], new Vector3(10, -18+i, 0), transform.rotation);
			}
		}else{specialWave=false;}
	}else if(enemies.Length==0 && wave == 4 && !specialWave){
		waveStart(wave);
		wave+=1;
		if(!specialWave){
			for (float i = 0; i < 3; i++){
				var enemy = (GameObject)Instantiate(spawns[3], new Vector3(-1, -1+i, 0), transform.rotation);				
			}
			for (float i = 0; i < 3; i++){
				var enemy = (GameObject)Instantiate(spawns[3], new Vector3(0, -1+i, 0), transform.rotation);				
			}
			for (float i = 0; i < 3; i++){
				var enemy = (GameObject)Instantiate(spawns[3], new Vector3(1, -1+i, 0), transform.rotation);				
			}
		}else{specialWave=false;}
	}else if(enemies.Length==0 && wave == 5 && !specialWave){
		waveStart(wave);
		wave+=1;
		if(!specialWave){
			for (float i = 0; i < 3; i++){
				var enemy = (GameObject)Instantiate(spawns[6], new Vector3(10-i*4, -1+4*i, 0), transform.rotation);
			}
			
			for (float i = 0; i < 3; i++){
				// For i = 0, 1, 2 the positions are (-3, -1), (4, 0) and (11, 3).
				var enemy = (GameObject)Instantiate(spawns[6], new Vector3(-3+(7*i), -1+i*i, 0), transform.rotation);
			}
		}else{specialWave = false;}
	}else if(enemies.Length==0 && wave == 6 && !specialWave){
		waveStart(wave);
		wave+=1;
		if(!specialWave){
			for (float i = 0; i < 3; i++){
				var enemy = (GameObject)Instantiate(spawns[7], new Vector3(-33, -33+(11*i), 0), transform.rotation);
				var enemy2 = (GameObject)Instantiate(spawns[7], new Vector3(-33, 33-(11*i), 0), transform.rotation);
			}
		}else{specialWave=false;}
	}else if(enemies.Length==0 && wave == 7 && !specialWave){
			waveStart(wave);
			wave+=1;
			if(!specialWave){
			// Four lines of 20 trace a square with edges at ±20, with the moving coordinate
			// running from 20 down to -18 in steps of 2; at i = 0 the second and third both land
			// on (20, 20).
			for (float i =0;i<20;i++){
			var enemy = (GameObject)Instantiate(spawns[0], new Vector3(-20, 20-2*i, 0), transform.rotation);
			var enemy2 = (GameObject)Instantiate(spawns[0], new Vector3(20, 20-2*i, 0), transform.rotation);
			var enemy3 = (GameObject)Instantiate(spawns[0], new Vector3(20-2*i, 20, 0), transform.rotation);
			var enemy4 = (GameObject)Instantiate(spawns[0], new Vector3(20-2*i, -20, 0), transform.rotation);
			}
			}else{specialWave=false;}
			}else if(enemies.Length==0 && wave == 8 && !specialWave){
			waveStart(wave);
			wave+=1;
			if(!specialWave){
				for( float i =0; i<10;i++){
					var enemy =(GameObject)Instantiate(spawns[3],new Vector3(0,-5+i,0),transform.rotation);
				}
			}else{specialWave=false;}
			}else if(enemies.Length==0 && wave == 9 && !specialWave){
			waveStart(wave);
			wave+=1;
			if(!specialWave){
			// This loop body runs once, placing five copies of spawns[5] at fixed points.
			for (float i =0;i<1;i++){
			var enemy = (GameObject)Instantiate(spawns[5], new Vector3(10, -10, 0), transform.rotation);
			var enemy2 = (GameObject)Instantiate(spawns[5], new Vector3(2, -10, 0), transform.rotation);
			var enemy3 = (GameObject)Instantiate(spawns[5], new Vector3(-8, -34, 0), transform.rotation);
			var enemy4 = (GameObject)Instantiate(spawns[5], new Vector3(-10, 46, 0), transform.rotation);
			var enemy5 = (GameObject)Instantiate(spawns[5], new Vector3(16, 12, 0), transform.rotation);
			}
			
			}else{specialWave=false;}
			}
	}
	void waveStart(int waveNum){
		// Integer Random.Range(1, 100) returns 1 to 99, so the children event fires on rolls 1 to
		// 4. Otherwise a second, independent roll of 1 spawns a spawns[5] with health 50, fire
		// delay 0.005, speed 2 and range 50, at integer coordinates from -30 to 29.
		if(Random.Range(1,100)<5){
		// The children event spawns nothing. If no other layer-8 objects exist, the next wave
		// starts on the following frame, because Update still runs while time is frozen.
		ChildrenFound=true;
		specialWave=true;
		}else if (Random.Range(1,100)<2){
			specialWave=true;
			SnailBoss = (GameObject)Instantiate(spawns[5], new Vector3(Random.Range(-30,30), Random.Range(-30,30), 0), transform.rotation);
			SnailBoss.GetComponent<Health>().health=50;
			SnailBoss.GetComponent<Snails>().startingFireDelay=0.005f;
			SnailBoss.GetComponent<Snails>().enemyspeed=2;
			SnailBoss.GetComponent<Snails>().Range=50;
		}
		
		}
	void OnGUI () {
	if(ChildrenFound==true){
	// Time is set to zero on every GUI pass while the choice is pending; each button sets it back
	// to 1.
	Time.timeScale=0;
			GUI.Box(new Rect(Screen.width/2-0.5f*Screen.width/3f, Screen.height/10, Screen.width/3, Screen.height/10),("A ship with innocent children inside has been found"));
			if (GUI.Button(new Rect(Screen.width/2-0.5f*Screen.width/10f, Screen.height/10*2, Screen.width/10, Screen.height/10), "Raise the Children")) {
				Time.timeScale=1;
				GameObject.Find("Death Sentences").GetComponent<Upgrades>().shotgunUpgrades++;
				ChildrenFound=false;
				
        }else if (GUI.Button(new Rect(Screen.width/2-0.5f*Screen.width/10f, Screen.height/10*3, Screen.width/10, Screen.height/10), "Raze the Children")){
			// This adds one to the counter on top of the per-wave increment, so whichever wave
			// number would have come next is passed over.
			wave +=1;
			Time.timeScale=1;
			GameObject.Find("Death Sentences").GetComponent<Upgrades>().numberOfBulletUpgrade=5;
			GameObject.Find("Death Sentences").GetComponent<Upgrades>().BulletDamage= GameObject.Find("Death Sentences").GetComponent<Upgrades>().BulletDamage+2;
			ChildrenFound=false;
			}
	}
	}
}
