using UnityEngine;

/// <summary>
/// Destroys the zone once its lifespan set in the inspector runs out.
/// </summary>
public class SafeZones : MonoBehaviour {
	public float lifespan;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		lifespan-=Time.deltaTime;
		if(lifespan==0|lifespan<0)
		{
			Destroy(gameObject);
		}
	}
}
