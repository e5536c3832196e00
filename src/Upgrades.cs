using UnityEngine;
public class Upgrades : MonoBehaviour 
{
	//points starts which total amount of points the player has//
	//cost is point cost to purchase upgrade
	//upgradeson is if upgrades are on or off
	//Damage determines damage the is multiplied the regular damage and similarly with the upgrades...  Minimum damage per bullet is still 1
	public float points;
	public float cost;
	public bool upgradesOn;
	public float BulletDamage=1;
	public float numberOfBulletUpgrade=1;
	public bool explosiveBullets;
	public float numberOfFireDelayUpgrades;
	public float shotgunUpgrades=1;
	public float numberOfFriendlySpawnUpgrades=1;
	public float regenerationUpgrades=1;
	public float maxHealthUpgrades=1;
	//upgrades start with 1//no arguments//
	void Start () {
	}
	// Update is called once per frame//
	//u to open gui//
	//esc to quit gui//
	//Time stops when GUI is opened//
	void Update () 
	{
		// Opening the shop sets timeScale to 0; escape only closes it while the game is frozen.
		// This is the same flag RespawnPlayer uses, so escape during the respawn pause also
		// unfreezes.
		if(Input.GetKeyDown("u"))
		{
		Time.timeScale=0;
		upgradesOn=true;
		}
		if(Time.timeScale==0&&Input.GetKeyDown("escape"))
		{
			Time.timeScale=1;
			upgradesOn=false;
		}
	}
	//gui Start//
	//shows 10 upgrades with slight increases in price for upgrades//
	//each button button activates a feature and purchased and subtracted from the total points displayed//
	void OnGUI()
	{
		if(upgradesOn)
		{
			//If button is pressed and player has the points for upgrade the corisponding upgrades is increased(with all its needed controls//(for each button)
			if(GUI.Button(new Rect(0,0,Screen.width/10,Screen.height/10), "BulletDamage "+50*numberOfBulletUpgrade))
			{
				cost=50*numberOfBulletUpgrade;
				if(points>cost||points==cost)
				{
					BulletDamage=BulletDamage+1;
					numberOfBulletUpgrade++;
					points=points-cost;
				}
			}
			if(GUI.Button(new Rect(0,Screen.height/10,Screen.width/6,Screen.height/10), "Explosive Bullets 200 points"))
			{
				cost=200;
				if(points>cost||points==cost)
				{
					if(!explosiveBullets)
					{
					explosiveBullets=true;
					points=points-cost;
					}
				}
			}
			if(GUI.Button(new Rect(0,Screen.height/10*2,Screen.width/6,Screen.height/10), "A 1 bullet per shot "+225*shotgunUpgrades))
			{
				cost=225*shotgunUpgrades;
				if(points>cost||points==cost)
				{
					shotgunUpgrades++;
					points=points-cost;
				}
			}
			if(GUI.Button(new Rect(0,Screen.height/10*3,Screen.width/6,Screen.height/10), "Speed of Fire "+(15*numberOfFireDelayUpgrades+15)))
			{
				cost=(15*numberOfFireDelayUpgrades+15);
				//there is a maximun fire rate to keep the game balanced//
				if((points>cost||points==cost)&&.3-numberOfFireDelayUpgrades/50>.05)
				{
					numberOfFireDelayUpgrades++;
					points=points-cost;
				}
			}
			if(GUI.Button(new Rect(0,Screen.height/10*4,Screen.width/6,Screen.height/10), "Number Of Friendly Spawns"+100*Mathf.Pow(numberOfFriendlySpawnUpgrades,2.5f)))
			{
				cost=100*Mathf.Pow(numberOfFriendlySpawnUpgrades,2.5f);
				if(points>cost||points==cost)
				{
					numberOfFriendlySpawnUpgrades=numberOfFriendlySpawnUpgrades+1;
					points=points-cost;
				}
			}
			if(GUI.Button(new Rect(0,Screen.height/10*5,Screen.width/6,Screen.height/10), "Regeneration "+250*regenerationUpgrades))
			{
				cost=250*regenerationUpgrades;
				if(points>cost||points==cost)
				{
					points=points-cost;
					regenerationUpgrades+=1;
				}
			}
			if(GUI.Button(new Rect(0,Screen.height/10*6,Screen.width/6,Screen.height/10), "Max Health "+30*maxHealthUpgrades))
			{
				cost=30*maxHealthUpgrades;
				if(points>cost||points==cost)
				{
					// Only the "Player" tag is searched. With the perspective player active, nothing
					// is raised and no points are spent.
					if(GameObject.FindWithTag("Player")){GameObject.FindWithTag("Player").GetComponent<Health>().maxHealth=GameObject.FindWithTag("Player").GetComponent<Health>().maxHealth+1;
					points=points-cost;}
				}
			}
			// Upgrades 8 to 10 take 100 points and change nothing else.
			if(GUI.Button(new Rect(0,Screen.height/10*7,Screen.width/6,Screen.height/10), "Upgrade 8"))
			{
				cost=100;
				if(points>cost||points==cost)
				{
					points=points-cost;
				}
			}
			if(GUI.Button(new Rect(0,Screen.height/10*8,Screen.width/6,Screen.height/10), "Upgrade 9"))
			{
				cost=100;
				if(points>cost||points==cost)
				{
					points=points-cost;
				}
			}
			if(GUI.Button(new Rect(0,Screen.height/10*9,Screen.width/6,Screen.height/10), "Upgrade 10"))
			{
				cost=100;
				if(points>cost||points==cost)
				{
					points=points-cost;
				}
			}
		}
	}
}
