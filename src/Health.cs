//Health, regeneration, Point Collection, Anti-player checks.//




using UnityEngine;

public class Health : MonoBehaviour 
{
	//lastattack is there for the sentence//
	public string lastattack;
	public float maxHealth;
	public float health=1;

	//for giving away points//
	public int pointsWorth=5;

	//regeneration controls taken from Upgrades controller//
	public float regeneration=1;
	/// <summary>
	/// This starts at 60 regardless of upgrades, so the first point takes a minute. Later waits are
	/// 60/regeneration, e.g. 2 upgrades give 30 seconds.
	/// </summary>
	public float regenerationTimer=60;

	/// <summary>
	/// Whatever health is set before Start becomes the cap. A swapped-in player whose health was
	/// copied afterwards keeps its prefab cap.
	/// </summary>
	void Start()
	{maxHealth=health;}

	void LateUpdate()
	{
		//gets regen information from Upgrade control//
		regeneration=GameObject.Find("Death Sentences").GetComponent<Upgrades>().regenerationUpgrades;

		//regeneration will only occur on the player//
		if(gameObject.tag=="Player"||gameObject.tag=="Player(Perspective)")
		{
			//will only regen as long as the health is below max//
			if(health<maxHealth)
			{
				//regenerates 1 total point of health per X seconds where X is determined by regeneration timer//
				if(regenerationTimer==0||regenerationTimer<0){health++;regenerationTimer=60/regeneration;}
				else{regenerationTimer-=Time.deltaTime;}
			}
		}
		//destructing menu.  What to do if health objects health is below 0.  Enemies give points and both friendlies and enemies are destroyed//
		if(health==0||health<0)
		{
			//points for killing//
			if(gameObject.layer==8)
			{
			// Layer 8 objects pay out on death. This uses LateUpdate, so destruction happens the
			// same frame health reaches zero.
			GameObject.Find("Death Sentences").GetComponent<Upgrades>().points=GameObject.Find("Death Sentences").GetComponent<Upgrades>().points+pointsWorth;
			}
			//loss of points for death (20%)//
			if(gameObject.tag=="Player"||gameObject.tag=="Player(Perspective)")
			{
			// Death keeps 80% of points, e.g. 125 becomes 100. Points is a float, so it is not
			// truncated.
			GameObject.Find("Death Sentences").GetComponent<Upgrades>().points=GameObject.Find("Death Sentences").GetComponent<Upgrades>().points*8/10;
			}
			//object destruction.//
			Destroy(gameObject);
		}
	}
	//for the death sentence checker//
	void OnCollisionEnter (Collision other)
	{	//for bullet killsentence//
		if(other.gameObject.tag=="EnemyBullet")
		{lastattack="bullet";}
		//for drowned//
		if(other.gameObject.tag=="RIVER")
		{lastattack="drowned";}
		//for charging entity kills//
		if(other.gameObject.tag=="ChargingEnemy")
		{
			lastattack="Trampled";
		}
		//for walls//
		if(other.gameObject.tag=="Wall")
		{lastattack="Wall";}
	}
}
