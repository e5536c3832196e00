/*
 * Drives a shotgun enemy with the same layer-9 nearest-target search, turning and 6-unit hold as
 * Enemy. When ready and within 12 units, it fires a fan of 13 EnemyBullets. The fan is one
 * straight shot plus pairs offset in pitch by ±3, ±7, ±10, ±15, ±22 and ±30 degrees, all spawned
 * at z 0. fireDelay counts down by frame time and resets only after a volley.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HarderShotGun : MonoBehaviour {
	/// <summary>
	/// Once the current target is farther than this, it is dropped and a rescan runs.
	/// </summary>
	public float Range = 15;
		public float enemyspeed = 1;
		public GameObject EnemyBullet;
		public float startingFireDelay = 1;
		/// <summary>
		/// Seconds left before the next volley. It stays at or below zero until a target comes
		/// within 12 units.
		/// </summary>
		public float fireDelay = 1;
	/// <summary>
	/// Distance to the target picked in the last scan. Within a scan, zero also means nothing has
	/// been picked yet.
	/// </summary>
	public float currentClosest = 0;
	public GameObject Target;
		public Vector3 targetRot;
	/// <summary>
	/// Gains each new layer-9 object on a rescan, and loses destroyed entries in the null pass.
	/// </summary>
	public GameObject[] enemies;
		public List<GameObject> enemiesList = new List<GameObject>();
		public GameObject[] gameobjectsarray;
		public List<GameObject> gameobjects = new List<GameObject>();
	void Start()
	{
		
	}
	// Update is called once per frame
	void Update () {
		// Unity's == reports destroyed objects as null, so a target that died forces a rescan.
		if (Target == null || Target == gameObject || Target.transform.position != Target.transform.position || Vector3.Distance(Target.transform.position, transform.position) > Range) { 
			// Searches every GameObject in the scene. This runs only on frames where the condition
			// above asks for a new target.
			gameobjectsarray = FindObjectsOfType (typeof(GameObject)) as GameObject[];
			gameobjects = gameobjectsarray.ToList ();

			for (int i = 0; i < gameobjects.Count; i++) {
				// The Contains test keeps each object in enemies once, even across repeated scans.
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
				// The self-target test comes before the distance test here, which does not change
				// the result. currentClosest is cleared before each search.
				if (Vector3.Distance (d.transform.position, gameObject.transform.position) < currentClosest || Target == gameObject || currentClosest == 0) {
					Target = d;
					currentClosest = Vector3.Distance (d.transform.position, gameObject.transform.position);
				}
			}
			// With no candidates the script targets itself. The rescan then runs every frame, the
			// distance of 0 stops movement, and the self check blocks firing.
			if (Target == null) {
				Target = gameObject;
			}
		}

		// Turns forward by at most 2 radians per frame toward the target. LookRotation then uses
		// the current right axis as up.
		targetRot = Vector3.RotateTowards (transform.forward, Target.transform.position - transform.position, 2f,0.0f);
		transform.rotation = Quaternion.LookRotation (targetRot, transform.right);
		// Inside 6 units it holds position but keeps turning and firing.
		if (Vector3.Distance (Target.transform.position, gameObject.transform.position) < 6) {

		} else {
			transform.Translate (Vector3.forward * Time.deltaTime * enemyspeed);
		}
		if (fireDelay < 0 || fireDelay == 0) {
			
				// 12 is below the default Range of 15, so a target 13 units away is chased but not
				// shot.
				if (Vector3.Distance (Target.transform.position, gameObject.transform.position) < 12 && Target != gameObject) {
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), transform.rotation);
					// Each pair copies the base yaw and roll and shifts only pitch. A base pitch
					// of 350 gives 380 and 320 for the ±30 pair, and Quaternion.Euler treats 380
					// as 20. transform.eulerAngles and transform.rotation.eulerAngles read the
					// same rotation, so all bullets share one yaw.
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x + 30, transform.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x - 30, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x + 15, transform.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x - 15, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x + 22, transform.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x - 22, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x + 7, transform.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x - 7, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x + 10, transform.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x - 10, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x + 3, transform.eulerAngles.y, transform.rotation.eulerAngles.z));
					Instantiate (EnemyBullet, new Vector3 (transform.position.x, transform.position.y, 0), Quaternion.Euler (transform.rotation.eulerAngles.x - 3, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z));
					// The delay resets once per volley, not once per bullet.
					fireDelay = startingFireDelay;
				}
		} else {
			

			// Any negative remainder is discarded when the delay resets, so volleys are at least
			// startingFireDelay apart.
			fireDelay -= Time.deltaTime;
		}
	}
}
