using UnityEngine;

public class DoDamage : MonoBehaviour {
	public float startingDamage;
	public float damage=1;
	// Use this for initialization
	void Start () {startingDamage=damage;
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnCollisionEnter (Collision other)
	{
		//damage is only done to objects that have a health component//
		if(other.gameObject.GetComponent<Health>())
		{
			// A collision removes damage once per contact, with no upper limit; health can go
			// below zero.
			other.gameObject.GetComponent<Health>().health=other.gameObject.GetComponent<Health>().health-damage;
		}
	}
}
