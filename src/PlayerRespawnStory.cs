/*
 * When neither player tag is present, this component freezes the game and times the pause with
 * real time, which keeps running at time scale 0. After 5 seconds it spawns the last-seen player
 * form here, clears the death flag and unpauses.
 */
using UnityEngine;

public class PlayerRespawnStory : MonoBehaviour {
public float timesincepause;
public float OTIMER;
private string typeofplayer;
public GameObject playertype1;
public GameObject playertype2;
bool pausestarted=true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(GameObject.FindWithTag("Player")){
			typeofplayer="normal";
		}else if(GameObject.FindWithTag("Player(Perspective)")){
			typeofplayer="perspective";
		}else{
			Respawnplayer();
		}
	}
	
	void Respawnplayer(){
		// Pause updates timesincepause on earlier frames, so with OTIMER at 100.0 the respawn
		// happens on the first call after 105.0. If no player was seen since start, typeofplayer
		// is null, nothing spawns and the pause cycle restarts.
		if(timesincepause >5 || timesincepause== 5 ){ 
		GameObject.Find("Death Sentences").GetComponent<DeathSentenceForStory>().death=false;
		if(typeofplayer == "normal"){
			Instantiate(playertype1, gameObject.transform.position, gameObject.transform.rotation);}
			else if(typeofplayer == "perspective"){
			Instantiate(playertype2, gameObject.transform.position, gameObject.transform.rotation);}
		unPause();}else{Pause();}
	
	}
	
	void Pause(){
	if(pausestarted==true){
	OTIMER=Time.realtimeSinceStartup;
	pausestarted=false;	
	Time.timeScale=0;
	}else{timesincepause =Time.realtimeSinceStartup-OTIMER;}
	}
	
	void unPause(){
	Time.timeScale=1;
	pausestarted=true;
	timesincepause=0;
	}
	
}
