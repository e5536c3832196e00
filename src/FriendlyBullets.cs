using UnityEngine;

public class FriendlyBullets : MonoBehaviour 
{
	public float speedOfShooter;
	public GameObject Explosion;
	public int bulletspeed=1;
	public float lifespan=10;
	// Use this for initialization
	void Start () {
	}
	void Update () 
	{
		// The shooter's speed adds to the bullet's own, so the bullet keeps moving away from a
		// moving shooter.
		transform.Translate(Vector3.forward*Time.deltaTime*(bulletspeed+speedOfShooter));
		lifespan -= Time.deltaTime;
		if(lifespan < 0||lifespan==0)
		{
			Destroy(gameObject);
		}
	}
	/// <summary>
	/// This runs on every contact. Destruction is left to other components such as
	/// SelfDestructOnContact.
	/// </summary>
	void OnCollisionEnter (Collision CAKE)
	{
		//Explosion Upgrades will expodle after collision if is turned on
		if(GameObject.Find("Death Sentences").GetComponent<Upgrades>().explosiveBullets)
		{
		Instantiate(Explosion,transform.position,transform.rotation);
		}
	}
}
