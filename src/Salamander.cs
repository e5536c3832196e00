/*
 * Controls a unit that targets the nearest object on layer 8 or 13. It rescans the scene only when
 * its target is missing, is itself, or is beyond Range. Each frame it faces the target with LookAt
 * and advances unless within 6 units. It fires one Bullet at z 0 whenever its delay has expired
 * and the target is within 13.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Salamander : MonoBehaviour {
	public GameObject[] enemies;
	public List<GameObject> enemiesList = new List<GameObject>();
	public GameObject[] gameobjectsarray;
	public List<GameObject> gameobjects = new List<GameObject>();
	public float Range = 15;
	public float speed = 1;
	public GameObject Bullet;
	public float startingFireDelay = 1;
	public float fireDelay = 1;
	public float currentClosest = 0;
	public GameObject Target;

	void Start()
	{
		
	}
	// Update is called once per frame
	void Update () {
		if (Target == null || Target == gameObject || Target.transform.position != Target.transform.position || Vector3.Distance(Target.transform.position, transform.position) > Range) { 
			gameobjectsarray = FindObjectsOfType (typeof(GameObject)) as GameObject[];
			gameobjects = gameobjectsarray.ToList ();

			for (int i = 0; i < gameobjects.Count; i++) {
				// Both layers go into the same enemies array, so the nearest object of either
				// layer is chosen.
				if (gameobjects[i].layer == 8 || gameobjects[i].layer == 13) {
					if (!enemies.Contains (gameobjects [i])) {
						System.Array.Resize (ref enemies, enemies.Length + 1);
						enemies [enemies.Length - 1] = gameobjects [i];
					}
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
				// currentClosest keeps the distance chosen so far in this search, so a new target
				// must be nearer than that.
				if (Vector3.Distance (d.transform.position, gameObject.transform.position) < currentClosest || currentClosest == 0 || Target == gameObject) {
					Target = d;
					currentClosest = Vector3.Distance (d.transform.position, gameObject.transform.position);
				}
			}
			// With nothing on either layer, the unit targets itself, stops moving because the
			// distance is 0, and cannot fire.
			if (Target == null) {
				Target = gameObject;
			}
		}


			// Points forward straight at the target each frame, using world right as up.
			transform.LookAt (Target.transform, Vector3.right);


		if (Vector3.Distance (Target.transform.position, gameObject.transform.position) < 6) {

		} else {
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		}
		if (fireDelay < 0 || fireDelay == 0) {
			
				// 13 is below the default Range of 15, so a target 14 units away is chased but not
				// shot.
				if (Vector3.Distance (Target.transform.position, gameObject.transform.position) < 13 && Target != gameObject) {
					Instantiate (Bullet, new Vector3 (transform.position.x, transform.position.y, 0), transform.rotation);
					fireDelay = startingFireDelay;
				}
		} else {
			

			// The countdown keeps running while out of range. Once it is at or below zero, the
			// first frame with a target within 13 fires.
			fireDelay -= Time.deltaTime;
		}
	}
}
