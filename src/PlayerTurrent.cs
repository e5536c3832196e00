using UnityEngine;

public class PlayerTurrent : MonoBehaviour {
	public GameObject bullets;
	float xdiffofmouse;
	float ydiffofmouse;
	float realy;
	float realx;
	/// <summary>
	/// The screen size is captured once when the component is created, as with DeathSentence.
	/// </summary>
	float sWid=Screen.width;
	float sHei=Screen.height;
	public bool usePerspectivePartofCode;
	public float fireDelayplayer=1;
	public float startingfireDelayplayer=1;
	GameObject firedBullet;
	public float numberOfBullets;
	public GameObject deathSentences;
	//used for the shooting mechanism//
	void Start () 
	{
		deathSentences=GameObject.Find("Death Sentences");
	}
	
	// Update is called once per frame
	//turrent finds the position of the mouse relative to the center of the game.   x and y actual are the distance in pixels away from dead center.  ex how may pixels away from x=960 and y=540  in X japan resolution. And difference is the actual position of the mouse on the screen./
	void LateUpdate () {
		//1st person perspective needs its own shooting code.  The bullet paths have two axis instead of 1//
		if(GameObject.FindWithTag("Player(Perspective)")&&usePerspectivePartofCode)
		{
		// The perspective view centers x on the screen width minus 10%, e.g. (1920-192)/2 = 864.
		xdiffofmouse=Input.mousePosition.x-(sWid-sWid/10)/2;
		ydiffofmouse=Input.mousePosition.y-sHei/2;
		//for spesific angle Y or X..  If the mouse point isa certian angle then the object will preror to going in that direction//
		realy=ydiffofmouse+gameObject.transform.position.y;
		realx=xdiffofmouse+gameObject.transform.position.x;
			// The y offset is compared with 40% of the height and x with 40% of the width. Near
			// the center neither branch runs, so the turret keeps its last direction.
			if(ydiffofmouse>.4*sHei||ydiffofmouse<-.4*sHei)
			{
			//x movement has priority//
			Debug.Log("real x="+realx);
			transform.LookAt(new Vector3(realx+5*sWid/100,realy,0));
			}
			else if(xdiffofmouse>.4*sWid||xdiffofmouse<-.4*sWid)
			{
			//y movement has priority//
			Debug.Log("real y="+realy);
			transform.LookAt(new Vector3(realx+5*sWid/100,realy,0));
			}
		}
		else
		{	//normal 2d shooter//
			xdiffofmouse=Input.mousePosition.x-sWid/2;
			ydiffofmouse=Input.mousePosition.y-sHei/2;
			// The target is the pixel offset added to world position, so only the direction
			// matters, not the distance.
			transform.LookAt(new Vector3(xdiffofmouse+gameObject.transform.position.x,ydiffofmouse+gameObject.transform.position.y,0));
		}
		//fires if mouse is held down.  Note that arrow key firing is still allowed but is not part of this code.//
		if(Input.GetMouseButton(0)||Input.GetMouseButton(1)||Input.GetMouseButton(2))
		{
			//has a shooting delay before the gun can be full auto.  Each upgrade increased the fire speed.  May need to be changed for after more tweaking of upgrades//
			if(fireDelayplayer<0||fireDelayplayer==0)
			{
				numberOfBullets=deathSentences.GetComponent<Upgrades>().shotgunUpgrades;
				//Continous Shooting or shotgun shooting will be determined here//
				for(int a=1;a<deathSentences.GetComponent<Upgrades>().shotgunUpgrades+1;a++)
				{
					// numberOfBullets starts at 1 and goes up by whole steps. The bullets fan from
					// x-30 degrees in steps of 30/n, e.g. n=3 gives -20, -10, 0.
					if(numberOfBullets%2==0)
					{
						if(a<numberOfBullets/2)
						{
						firedBullet=Instantiate(bullets,gameObject.transform.position,Quaternion.Euler(transform.rotation.eulerAngles.x-30+30/numberOfBullets*a,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z))as GameObject;}
						else{firedBullet=Instantiate(bullets,gameObject.transform.position,Quaternion.Euler(transform.rotation.eulerAngles.x-30+(30/numberOfBullets*a+1),transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z))as GameObject;}
						// Even counts reset to the full delay with no fire-rate upgrade; odd
						// counts subtract upgrades/50 below.
						fireDelayplayer=startingfireDelayplayer;
						// Multiplies the prefab's damage by the BulletDamage level, so level 3
						// makes damage 1 into 3.
						firedBullet.GetComponent<DoDamage>().damage=firedBullet.GetComponent<DoDamage>().damage*deathSentences.GetComponent<Upgrades>().BulletDamage;
					}
					//single shooting will be determined here//
					else{firedBullet=Instantiate(bullets,gameObject.transform.position,Quaternion.Euler(transform.rotation.eulerAngles.x-30+30/numberOfBullets*a,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z))as GameObject;
						fireDelayplayer=startingfireDelayplayer-deathSentences.GetComponent<Upgrades>().numberOfFireDelayUpgrades/50;
						firedBullet.GetComponent<DoDamage>().damage=firedBullet.GetComponent<DoDamage>().damage*deathSentences.GetComponent<Upgrades>().BulletDamage;
					}
				}
			}
			else{fireDelayplayer -= Time.deltaTime;}
		}else{fireDelayplayer -= Time.deltaTime;}
	}
}
