/*
 * Each frame Update finds the active player by tag, lets space swap it for the other player prefab
 * while keeping its health, and, once that Health reaches zero or below, picks a kill message from
 * the lastattack string and a roll from 0 to 999. OnGUI then draws the timer, menu button, health
 * and points boxes, and either the kill message or the three welcome messages. The death, birth,
 * KillMessage and fontSize fields carry state from Update to OnGUI, and RespawnPlayer clears death
 * from outside.
 */
using UnityEngine;

public class DeathSentence : MonoBehaviour {

	GameObject player;
	public string KillMessage;
	/// <summary>
	/// Integer division happens before the conversion to float, so an odd height of 1081 gives 540;
	/// both halves are read once, when the component is created.
	/// </summary>
	float halfscreenheight = Screen.height / 2;
	float halfscreenlength = Screen.width / 2;
	public bool death;
	public string BirthMessage1;
	public string BirthMessage2;
	public GameObject playertype1;
	public GameObject playertype2;
	public string BirthMessage3;
	public string typeofplayer;
	float healthofplayer;
	string healthofplayerstring;
	float pointsofplayer;
	string pointsofplayerstring;
	/// <summary>
	/// birth starts true so the welcome text shows at first; nothing in this class sets it back to
	/// true.
	/// </summary>
	public bool birth = true;
	int fontSize = 10;
	//OnGUI gameobject. there will be two behaviors.
	//part 1. death.  Checks if player is there.  player is defiened when player exists
	//Part 2. Respawn.   
	//Part 1.  Death.  Defined when Player=gameobject
	//when player=gameobject.  Death=True.  
	//Death takes away normal gui.  And replaces it with a custom message.  
	//Part 2. Respawn.  Defined False when Player=/=GameObject;
	//Part 2 enables the birth and respawn of the player.  Player1 or Player2
	// Part 2 replaces normal gui and is a respawn message in a similar fashion.

	void Start()
	{
	}
	void Update()
	{
		//the player code will singled out via tags.  When player object is deafened.  If re-defened respawn.

		if(GameObject.FindWithTag("Player")){player=GameObject.FindWithTag("Player");typeofplayer="normal";death=false;}
		else if(GameObject.FindWithTag("Player(Perspective)")){player=GameObject.FindWithTag("Player(Perspective)");typeofplayer="perspective";death=false;}

		else{player=gameObject;death=true;}
		// Find matches the object name, not the tag, so this clears birth only when the found
		// player object is also named Player.
		if(player==GameObject.Find("Player")){birth=false;}
		// The gameObject check keeps the swap off while player has fallen back to this object. A
		// perspective player becomes playertype1 and clears birth; any other becomes playertype2
		// with birth untouched. The new instance takes the old health before the old one is
		// destroyed.
		if(Input.GetKeyDown("space")&&player!=gameObject)
		{
			if(typeofplayer=="perspective"){birth=false;GameObject part=Instantiate(playertype1,player.transform.position,player.transform.rotation)as GameObject;part.GetComponent<Health>().health=player.GetComponent<Health>().health;Destroy(player);}
			else{GameObject part=Instantiate(playertype2,player.transform.position,player.transform.rotation)as GameObject;part.GetComponent<Health>().health=player.GetComponent<Health>().health;Destroy(player);}
		}
		//Part1 player is there//
		if (player.GetComponent<Health>().health>0)
		{
			// Integer division, so a 1920-pixel-wide screen gives size 19; the three message
			// assignments rerun every living frame and replace any inspector values.
			fontSize=Screen.width/100;
			BirthMessage1="Welcome to a 1st person 2d(Kind of) game.  First of all the is exactly like the 3rd person of this game but in this portion of the game everything will be seen head on. ";
			BirthMessage2=" You can see the left on the left of your screen and the down part on the bottom and so on.  Shooting is still clicking but it now has to be a click on the part of the screen you want to shoot at.  PREPARE TSO DIE";
			BirthMessage3="Also keep in mind that sometimes your screens will overlap and sometimes things will blend in with teh background and stuff.  Firing one the sides is normally more accurate they firing on the top or bottom unless target is directly in front of behind";
		}
		//Part1 end///
		//Part2 player is not there... WTF IS GOING ON//
		else
		{
			// Reached when health is zero or below; randomchance runs from 0 to 999, and each
			// branch below owns a slice of that range.
			birth=false;
			death=true;
			string wefwef=player.GetComponent<Health>().lastattack;
			int randomchance=Random.Range(0,1000);
			//Part2Kill Message starts here//
			if (wefwef=="bullet")
			{
				// The first threshold above the roll wins: 0 to 4 (0.5%) gives the plain message,
				// 130 lands in the 120 to 199 slice, and 900 to 999 falls to the final else (10%).
				if(randomchance<5){KillMessage="YOU WERE SHOT";}
				else if(randomchance<20){KillMessage="I don't know what makes you so stupid, but it really works!";}
				else if(randomchance<50){KillMessage="I don't know what your problem is, but I'll bet it's hard to pronounce.";}
				else if(randomchance<70){KillMessage="You're a good example of why some animals eat their young.";}
				else if(randomchance<100){KillMessage="Thank you! Now I have something to show my friends at the next National How Not To Play Games World Expo";}
				else if(randomchance<120){KillMessage="I would ask why you died but when stupidity is a reasonable explaination I see no reason to use any other";}
				else if(randomchance<200){KillMessage="Thou art like a toad; ugly and venomous";}
				else if(randomchance<250){KillMessage="Why don't you slip into something more comfortable....like a coma?";}
				else if(randomchance<300){KillMessage="Methinkst thou art a general offence and every man ought to beat thee";}
				else if(randomchance<350){KillMessage="Hasta la vista, baby";}
				else if(randomchance<400){KillMessage="Do you know what you just did?  Don't do that.";}
				else if(randomchance<450){KillMessage="Don't let your mind wander.  Its too small to be let out by its own";}
				else if(randomchance<500){KillMessage="Don't panic.  Consult a towel.  Now panic";}
				else if(randomchance<550){KillMessage="Are you always this stupid or are you making a special effort today";}
				else if(randomchance<600){KillMessage="Your breathing annoys me";}
				else if(randomchance<700){KillMessage="REMEMBER, DEATH IS VICTORY";}
				else if(randomchance<800){KillMessage="OOPS";}
				else if(randomchance<900){KillMessage="At least you have the good sense to die";}
				else {KillMessage="I don't exactly hate you, but if you were on fire and I had water, I'd drink it.";}

				fontSize=50;
		}
		// These are separate ifs, so a lastattack matching none of the four strings leaves
		// KillMessage and fontSize as they last were.
		if(wefwef=="drowned")
		{
			KillMessage="YOU WERE DROWNED(Note: The water is also radioactive)";
			fontSize=50;
		}
		if(wefwef=="Trampled")
		{
				// Same ladder with shifted early thresholds: 0 to 4 names the trampling, the next
				// slice runs to 39, and one bullet message is absent.
				if(randomchance<5){KillMessage="You were trampled by a charging enemy";}
				else if(randomchance<40){KillMessage="I don't know what makes you so stupid, but it really works!";}
				else if(randomchance<60){KillMessage="I don't know what your problem is, but I'll bet it's hard to pronounce.";}
				else if(randomchance<100){KillMessage="Thank you! Now I have something to show my friends at the next National How Not To Play Games World Expo";}
				else if(randomchance<120){KillMessage="I would ask why you died but when stupidity is a reasonable explaination I see no reason to use any other";}
				else if(randomchance<200){KillMessage="Thou art like a toad; ugly and venomous";}
				else if(randomchance<250){KillMessage="Why don't you slip into something more comfortable....like a coma?";}
				else if(randomchance<300){KillMessage="Methinkst thou art a general offence and every man ought to beat thee";}
				else if(randomchance<350){KillMessage="Hasta la vista, baby";}
				else if(randomchance<400){KillMessage="Do you know what you just did?  Don't do that.";}
				else if(randomchance<450){KillMessage="Don't let your mind wander.  Its too small to be let out by its own";}
				else if(randomchance<500){KillMessage="Don't panic.  Consult a towel.  Now panic";}
				else if(randomchance<550){KillMessage="Are you always this stupid or are you making a special effort today";}
				else if(randomchance<600){KillMessage="Your breathing annoys me";}
				else if(randomchance<700){KillMessage="REMEMBER, DEATH IS VICTORY";}
				else if(randomchance<800){KillMessage="OOPS";}
				else if(randomchance<900){KillMessage="At least you have the good sense to die";}
				else {KillMessage="I don't exactly hate you, but if you were on fire and I had water, I'd drink it.";}
				fontSize=50;
		}
		if(wefwef=="Wall")
		{
			KillMessage="You were killed by an wall.  Did we not mention this?  I could have sworn we did.";
			fontSize=50;
		}
		}
		//Part2 Kill Messsage now over...//
	}
	//2D GUI starts here//
	void OnGUI () {
		// Sizes are set on each GUI pass, so the size of 50 stays until Update finds a living
		// player again.
		GUI.skin.button.fontSize=fontSize;int adg=fontSize;GUI.skin.box.fontSize=adg;GUI.skin.label.fontSize=adg;
		GUI.Box(new Rect(0, Screen.height/10, halfscreenlength/3, halfscreenheight/10), "Elapsed Time= "  +Time.timeSinceLevelLoad+" seconds");
		if(GUI.Button(new Rect(0, 0, halfscreenlength/8, halfscreenheight/10), "Main Menu")){Application.LoadLevel(0);}
		// points are read on every GUI pass from the Upgrades component on the object named Death
		// Sentences.
		if(player){pointsofplayer=GameObject.Find("Death Sentences").GetComponent<Upgrades>().points;
			pointsofplayerstring=pointsofplayer.ToString();
			healthofplayer=player.GetComponent<Health>().health;
			healthofplayerstring=healthofplayer.ToString();
			// Both boxes start at the horizontal center; with a 1080 height, health sits at y≈196
			// and points at y≈231.
			GUI.Box(new Rect(halfscreenlength, halfscreenheight*4/11, halfscreenlength*2/10, halfscreenheight/14), "health="+healthofplayerstring);
			GUI.Box(new Rect(halfscreenlength, halfscreenheight*3/7, halfscreenlength*2/10, halfscreenheight/14),  "points="+pointsofplayerstring);
		}
		// death is tested first, so the kill message hides the welcome text even while birth is
		// still true.
		if(death){GUI.Box(new Rect(halfscreenlength/3, halfscreenheight*10/15, halfscreenlength*16/10, halfscreenheight/4), KillMessage);}
		else if(birth){GUI.Box(new Rect(halfscreenlength/5, halfscreenheight*6/15, halfscreenlength*16/10, halfscreenheight/5), BirthMessage1);
			GUI.Box(new Rect(halfscreenlength/5, halfscreenheight*11/15, halfscreenlength*16/10, halfscreenheight/5), BirthMessage2);
			// With a 1080 height the welcome boxes sit at y=216, 396 and 576, each 108 tall.
			GUI.Box(new Rect(halfscreenlength/5, halfscreenheight*16/15, halfscreenlength*16/10, halfscreenheight/5), BirthMessage3);}
	}
}
