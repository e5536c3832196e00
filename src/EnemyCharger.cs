/*
 * Runs the same nearest-layer-9 search as Enemy, but never shoots. Each frame it turns toward the
 * target and moves forward with no stopping distance. It destroys itself when it collides with
 * that target.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class EnemyCharger : MonoBehaviour {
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
			// currentClosest starts each search at 0, so the nearest candidate is taken.
			currentClosest = 0;
			foreach (GameObject d in enemies) {
				if (d == null) {
					continue;
				}
				if (Vector3.Distance (d.transform.position, gameObject.transform.position) < currentClosest || currentClosest == 0 || Target == gameObject) {
					Target = d;
					currentClosest = Vector3.Distance (d.transform.position, gameObject.transform.position);
				}
			}
			// With no layer-9 objects, Target becomes this object, so the rescan condition stays
			// true and the whole-scene search repeats every frame.
			if (Target == null) {
				Target = gameObject;
			}
		}

		targetRot = Vector3.RotateTowards (transform.forward, Target.transform.position - transform.position, 2f, 0.0f);

		transform.rotation = Quaternion.LookRotation (targetRot, transform.right);
		
			// There is no 6-unit hold here, so the charger keeps driving into the target.
			transform.Translate (Vector3.forward * Time.deltaTime * enemyspeed);
	}

	/// <summary>
	/// OnCollisionEnter needs colliders on both objects and a Rigidbody on one of them. Hitting
	/// anything other than the current Target leaves this object alive.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject == Target) {
			Destroy (gameObject);
		}
	}
}
