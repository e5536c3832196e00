/*
 * When no object carries either player tag, time is frozen and real time is counted; after five
 * seconds DeathSentence.death is cleared, the prefab for the last seen player type is spawned
 * here, and time resumes. typeofplayer keeps the type seen before the player vanished.
 */
using UnityEngine;

public class RespawnPlayer : MonoBehaviour {
	string typeofplayer;
	public GameObject playertype1;
	public GameObject playertype2;
	public float timesincepause;
	public float OTIMER;
	bool pausestarted=true;
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if(GameObject.FindWithTag("Player")){typeofplayer="normal";}
		else if(GameObject.FindWithTag("Player(Perspective)")){typeofplayer="perspective";}
		else{Respawnplayer();}
	}
	void Respawnplayer()
	{
		if(timesincepause>5||timesincepause==5)
		{
		GameObject.Find("Death Sentences").GetComponent<DeathSentence>().death=false;
		if(typeofplayer=="normal")
		{Instantiate(playertype1,gameObject.transform.position,gameObject.transform.rotation);}
		else if(typeofplayer=="perspective")
		{Instantiate(playertype2,gameObject.transform.position,gameObject.transform.rotation);}
		unPause();
		}
		else{Pause ();
		}
	}
	void Pause()
	{
		// Real time is used because scaled time stops at timeScale 0; the first call records the
		// start.
		if(pausestarted){OTIMER=Time.realtimeSinceStartup;pausestarted=false;Time.timeScale=0f;}
		else{timesincepause=Time.realtimeSinceStartup-OTIMER;}
	}
	void unPause()
	{
		Time.timeScale=1f;
		pausestarted=true;
		timesincepause=0;
	}
}
