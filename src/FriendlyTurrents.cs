/*
 * This turret works like the enemy turret but collects layer-8 objects, the layer the story
 * spawner counts as enemies. It also replaces a target that points at the turret itself during the
 * nearest-object search.
 */
using UnityEngine;
using System.Linq;

public class FriendlyTurrents : MonoBehaviour {
	
	public GameObject Bullet;
	public GameObject Target;
	public float fireDelay = 0.1f;
	public GameObject[] enemies;
	public GameObject[] gameobjectsarray;
	public float Range =15;
	public float startingFireDelay = 0.5f;
	public System.Collections.Generic.List<GameObject> enemiesList = new System.Collections.Generic.List<GameObject>();
	public System.Collections.Generic.List<GameObject> gameobjects = new System.Collections.Generic.List<GameObject>();
	public float currentClosest;
	
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	if(Target==null||Target==this.gameObject||Target.transform.position!=Target.transform.position||Vector3.Distance(Target.transform.position, transform.position)>Range){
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
		
	currentClosest=0;
	foreach (GameObject BEnemy in enemies){
			
			if(BEnemy == null)
				continue;
			// Besides the nearest-so-far test and the zero reset above, a Target still set to this
			// turret is overwritten by the first live candidate; after that, the normal distance
			// comparison applies.
			if(Vector3.Distance(BEnemy.transform.position, gameObject.transform.position) < currentClosest || currentClosest==0 || Target==this.gameObject) 
			{
				Target = BEnemy;
				currentClosest=Vector3.Distance(BEnemy.transform.position, gameObject.transform.position);			
			}
			
		}
	if(Target==null){
		Target=this.gameObject;
	}
	}
		// When the fallback has set Target to this turret, LookAt aims at its own position and the
		// check below blocks firing.
		transform.LookAt(Target.transform,Vector3.right);
		if(fireDelay < 0 || fireDelay == 0){
			if(Vector3.Distance(Target.transform.position, gameObject.transform.position) < Range&&Target!=this.gameObject){
				Instantiate(Bullet, transform.position, transform.rotation);
				fireDelay = startingFireDelay;
			}
		}else{fireDelay -= Time.deltaTime;}
		}
}
