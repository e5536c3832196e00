using UnityEngine;

/// <summary>
/// Destroys its object once lifespan runs out, 0.25 s by default.
/// </summary>
public class Explosion : MonoBehaviour {
	public float lifespan = 0.25f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		lifespan-=Time.deltaTime;
		if(lifespan < 0 | lifespan == 0)
		{
			Destroy(this.gameObject);
		}
	}
}
