/*
 * Moves the object toward random waypoints and makes a copy of the clock prefab every
 * startingDivisionTimer seconds. Each copy inherits the division count, and at three divisions the
 * object is replaced by finalForm.
 */
using UnityEngine;

public class Clock : MonoBehaviour {

	public float timesDivided;
	public float divisionTimer;
	public float startingDivisionTimer;


	 public GameObject finalForm;
	public GameObject clock;
	public float speed = 3;
	public GameObject GO;
	public Vector3 targetLoc;

	// Use this for initialization
	void Awake() {	
		divisionTimer -= Time.deltaTime;
		targetLoc = new Vector3 (UnityEngine.Random.Range (-35, 35), UnityEngine.Random.Range (-45, 45), 0);
	}
	
	// Update is called once per frame
	void Update () {
		// Within 5 units of the waypoint a new one is drawn. With int ranges, x falls in -35..34
		// and y in -45..44.
		if (Mathf.Abs (Vector3.Distance (targetLoc, transform.position)) < 5) {
			targetLoc = new Vector3 (UnityEngine.Random.Range (-35, 35), UnityEngine.Random.Range (-45, 45), 0);

		}
		transform.LookAt (targetLoc);

			transform.Translate(Vector3.forward * Time.deltaTime * speed);

		// Destroy takes effect at the end of the frame, so position and rotation are still
		// readable for the finalForm spawn.
		if (timesDivided >= 3) {
			Destroy (gameObject);
			Instantiate (finalForm, transform.position, transform.rotation);

		} else {
			if (divisionTimer == 0 || divisionTimer < 0) {
				// The count rises before it is copied into the clone, so parent and child both
				// hold it. After the third split both hold 3, and each turns into finalForm on its
				// next Update.
				timesDivided += 1;
				GO = Instantiate (clock, transform.position, transform.rotation) as GameObject;
				GO.GetComponent<Clock> ().timesDivided = timesDivided; 
				GO.GetComponent<Clock> ().divisionTimer = startingDivisionTimer;
				divisionTimer = startingDivisionTimer;
			} else {
				divisionTimer -= Time.deltaTime;
			}
		}


	}
}
