/*
 * This turret retargets whenever its target is missing, is itself, or has moved beyond Range. To
 * retarget, it scans every GameObject in the scene, adds new layer-9 objects to enemies, drops
 * destroyed entries and takes the nearest one. Each frame it then turns toward Target and fires
 * the Bullet prefab on a countdown; when nothing is found, it targets itself.
 */
using UnityEngine;
using System.Linq;
public class EnemyTurrents : MonoBehaviour {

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
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	if(Target==null||Target==this.gameObject||Target.transform.position!=Target.transform.position||Vector3.Distance(Target.transform.position, transform.position)>Range){
	gameobjectsarray = FindObjectsOfType(typeof(GameObject)) as GameObject[];
	gameobjects=gameobjectsarray.ToList();
	for(int i =0;i<gameobjects.Count;i++){
			if(gameobjects[i].layer==9&&!enemies.Contains(gameobjects[i])){
				System.Array.Resize(ref enemies, enemies.Length+1);
				enemies[enemies.Length-1]=gameobjects[i];
			}
		}
		// Removing entry i shifts the next element into slot i, and the loop then steps past it;
		// any null left this way is skipped by the selection loop below.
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
			// A currentClosest of 0 means no distance is recorded yet. It is cleared before each
			// search, so the nearest enemy is taken.
			if(Vector3.Distance(BEnemy.transform.position, gameObject.transform.position) < currentClosest || currentClosest==0) 
			{
				Target = BEnemy;
				currentClosest=Vector3.Distance(BEnemy.transform.position, gameObject.transform.position);			
			}
			
		}
	if(Target==null){
		Target=this.gameObject;
	}
	}
		transform.LookAt(Target.transform,Vector3.right);
		// fireDelay counts down only while it is positive. At zero the turret holds fire until a
		// real target is in range, then shoots and resets to startingFireDelay (0.5 s is about 30
		// frames at 60 fps).
		if(fireDelay < 0 || fireDelay == 0){
			if(Vector3.Distance(Target.transform.position, gameObject.transform.position) < Range&&Target!=this.gameObject){
				Instantiate(Bullet, transform.position, transform.rotation);
				fireDelay = startingFireDelay;
			}
		}else{fireDelay -= Time.deltaTime;}
		
		
		}
}
