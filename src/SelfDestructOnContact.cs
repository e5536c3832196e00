using UnityEngine;

public class SelfDestructOnContact : MonoBehaviour {
	public float lifeAfterContact;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter () {
		// The delay runs in game time, so a zero-second timer still destroys at the end of the
		// frame.
		Destroy(gameObject,lifeAfterContact);
	}
}
