using UnityEngine;

public class EnemyBullets : MonoBehaviour {

		public int bulletspeed=1;
		public float lifespan=10;
	void Update () 
	{
		//forward bullets in straight line until collision//
		transform.Translate(Vector3.forward*Time.deltaTime*bulletspeed);
		lifespan -= Time.deltaTime;
		// Equivalent to lifespan <= 0. The bullet is removed after about 10 seconds of game time,
		// and never while timeScale is 0.
		if(lifespan < 0||lifespan==0)
		{
			Destroy(gameObject);
		}
	}
}
