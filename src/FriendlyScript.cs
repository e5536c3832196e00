/*
 * Controls an ally that hunts the nearest layer-8 object. It rescans the scene only when its
 * target is missing, is itself, or is beyond Range. Layer-8 objects found by a scan stay in
 * enemies for later scans. Each frame it faces the target and advances unless within 6 units. When
 * its delay has expired and the target is within 13, it fires two FriendlyBullets with random
 * pitch spread.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FriendlyScript : MonoBehaviour {
	public GameObject[] enemies;
	public List<GameObject> enemiesList = new List<GameObject>();
	public GameObject[] gameobjectsarray;
	public List<GameObject> gameobjects = new List<GameObject>();
	public float Range = 15;
	public float speed = 1;
	public GameObject FriendlyBullet;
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
				if (gameobjects[i].layer == 8 || gameobjects[i].layer == 8) {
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
				// currentClosest is reset before each search, so the nearest object is taken.
				if (Vector3.Distance (d.transform.position, gameObject.transform.position) < currentClosest || currentClosest == 0 || Target == gameObject) {
					Target = d;
					currentClosest = Vector3.Distance (d.transform.position, gameObject.transform.position);
				}
			}
			// With nothing on layer 8, the script targets itself. It then stops moving, because
			// the distance is 0, and cannot fire.
			if (Target == null) {
				Target = gameObject;
			}
		}


		// LookAt points forward straight at the target, using world right as up, instead of the
		// per-frame clamped turn used by the enemy scripts.
		transform.LookAt (Target.transform, Vector3.right);


		if (Vector3.Distance (Target.transform.position, gameObject.transform.position) < 6) {

		} else {
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		}
		if (fireDelay < 0 || fireDelay == 0) {
			
				if (Vector3.Distance (Target.transform.position, gameObject.transform.position) < 13 && Target != gameObject) {
					for (int a = 0; a < 2; a++) {
						// Random.Range(-10, 10) on ints adds -10..9 degrees of pitch. Each of the
						// two bullets gets its own offset, and roll is set to 0.
						Instantiate (FriendlyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x + UnityEngine.Random.Range (-10, 10), transform.rotation.eulerAngles.y, 0));
					}
					// The delay resets only after a volley. With no target within 13, fireDelay
					// stays at or below zero, and the ally fires as soon as one comes close.
					fireDelay = startingFireDelay;
				}
		} else {


			fireDelay -= Time.deltaTime;
		}
	}
}
