/*
 * Steers an enemy toward the nearest layer-9 object and shoots it. When the target is gone, is
 * itself, or is beyond Range, Update rescans every GameObject and adds new layer-9 objects to
 * enemies. It drops destroyed entries and picks the closest, falling back to itself. It then turns
 * toward the target and advances unless within 6 units. It also fires one EnemyBullet each
 * startingFireDelay seconds when the target is within 13.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Enemy : MonoBehaviour {
	public GameObject[] enemies;
	public List<GameObject> enemiesList = new List<GameObject>();
	public GameObject[] gameobjectsarray;
	public List<GameObject> gameobjects = new List<GameObject>();
	public float Range = 15;
	public float enemyspeed = 1;
	public GameObject EnemyBullet;
	public float startingFireDelay = 1;
	public float fireDelay = 1;
	public float currentClosest = 0;
	public GameObject Target;
	public Vector3 targetRot;
	void Start()
	{
		
	}
	// Update is called once per frame
	void Update () {
		// Unity's == reports destroyed objects as null, so a killed target forces a rescan here.
		if (Target == null || Target == gameObject || Target.transform.position != Target.transform.position || Vector3.Distance(Target.transform.position, transform.position) > Range) { 
			gameobjectsarray = FindObjectsOfType (typeof(GameObject)) as GameObject[];
			gameobjects = gameobjectsarray.ToList ();

			for (int i = 0; i < gameobjects.Count; i++) {
				if (gameobjects[i].layer == 9 && !enemies.Contains (gameobjects [i])) {
						System.Array.Resize (ref enemies, enemies.Length + 1);
						enemies [enemies.Length - 1] = gameobjects [i];
				}
			}

			for (int i = 0; i < enemies.Length; i++) {
				if (enemies [i] == null) {
					enemiesList = enemies.ToList ();
					enemiesList.Remove (enemiesList [i]);
					enemies = enemiesList.ToArray ();
				}
			}
			currentClosest = 0;
			foreach (GameObject d in enemies) {
				if (d == null) {
					continue;
				}
				// currentClosest holds the distance chosen so far in this search, so later picks
				// need an object nearer than that.
				if (Vector3.Distance (d.transform.position, gameObject.transform.position) < currentClosest || currentClosest == 0 || Target == gameObject) {
					Target = d;
					currentClosest = Vector3.Distance (d.transform.position, gameObject.transform.position);
				}
			}
			// Targeting itself means "no target". The rescan condition then holds on every frame,
			// the distance of 0 stops movement, and the firing test rejects self.
			if (Target == null) {
				Target = gameObject;
			}
		}

			// Turns forward by at most 2 radians per frame toward the target. LookRotation then
			// uses the current right axis as up.
			targetRot = Vector3.RotateTowards (transform.forward, Target.transform.position - transform.position, 2f, 0.0f);

			transform.rotation = Quaternion.LookRotation (targetRot, transform.right);

		// The empty branch means that within 6 units the enemy stops advancing but still turns and
		// fires.
		if (Vector3.Distance (Target.transform.position, gameObject.transform.position) < 6) {

		} else {
			transform.Translate (Vector3.forward * Time.deltaTime * enemyspeed);
		}
			if (fireDelay < 0 || fireDelay == 0) {
			
				// 13 is below the default Range of 15, so a target at 14 is kept and chased but
				// not shot.
				if (Vector3.Distance (Target.transform.position, gameObject.transform.position) < 13 && Target != gameObject) {
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), transform.rotation);
					fireDelay = startingFireDelay;
				}
			} else {
			

				fireDelay -= Time.deltaTime;
			}
	}
}
