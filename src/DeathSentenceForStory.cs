/*
 * Each frame this component finds the current player by tag and lets the space key swap it between
 * two prefab forms, carrying health over. Once health is no longer above zero, it picks a death
 * message from the Health component's lastattack string and a random roll. OnGUI draws a main-menu
 * button, health and points boxes, and either the three intro messages or the death message;
 * points come from the Upgrades component on the object named "Death Sentences".
 * PlayerRespawnStory also clears the death flag when it spawns a new player.
 */
using UnityEngine;

public class DeathSentenceForStory : MonoBehaviour {
	GameObject player;
	public string KillMessage;
	public bool death;

	public string BirthMessage1;
	public string BirthMessage2;

	public GameObject playertype1;
	public GameObject playertype2;
	public string BirthMessage3;
	public string typeofplayer;
	
	private float healthofplayer;
	private string healthofplayerstring;
	private float pointsofplayer;
	private string pointsofplayerstring;
	
	/// <summary>
	/// Set once when the component is created, using integer division of the screen size (a
	/// 1081-pixel height gives 540), so later resolution changes do not move the GUI boxes.
	/// </summary>
	float halfscreenheight=Screen.height/2;
	float halfscreenlength=Screen.width/2;
	
	int fontSize =10;
	
	/// <summary>
	/// Controls whether the intro messages are shown; nothing in this file sets it back to true
	/// once it has been cleared.
	/// </summary>
	public bool birth = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// The "Player" tag is checked first, so a perspective object is ignored while a normal one
	// exists; with neither, player falls back to this object and death is flagged.
	if(GameObject.FindWithTag("Player")) {
			player = GameObject.FindWithTag("Player");
			typeofplayer = "normal";
			death = false;
		}else if(GameObject.FindWithTag("Player(Perspective)") ){
			player = GameObject.FindWithTag("Player(Perspective)");
			typeofplayer = "perspective";
			death = false;
		}else{
			player = this.gameObject;
			death = true;
		}
		
		// Find matches by object name, not tag, so birth is cleared only when the tagged player is
		// also the first object named "Player".
		if(player == GameObject.Find("Player")){
		birth = false;}
		
		// The comparison with this object stops a swap when no player exists. A perspective player
		// becomes playertype1 and any other becomes playertype2; health is copied onto the new
		// instance before the old one is destroyed.
		if(Input.GetKeyDown("space")&& player != this.gameObject){
		if(typeofplayer=="perspective"){
		birth = false;
		var player1 = (GameObject)Instantiate(playertype1, player.transform.position, player.transform.rotation);
		player1.GetComponent<Health>().health = player.GetComponent<Health>().health;
		Destroy(player);}else{
			var player2 = (GameObject)Instantiate(playertype2, player.transform.position, player.transform.rotation);
		player2.GetComponent<Health>().health = player.GetComponent<Health>().health;
		Destroy(player);
		}
		}
		// While alive, the font size follows the screen width (1920 pixels gives 19), and the
		// three intro texts are reassigned every frame, replacing any inspector values.
		if(player.GetComponent<Health>().health > 0){
			fontSize =  Screen.width/100;
			BirthMessage1 ="Welcome to a 1st person 2d(Kind of) game.  First of all the is exactly like the 3rd person of this game but in this portion of the game everything will be seen head on. ";
			BirthMessage2 = " You can see the left on the left of your screen and the down part on the bottom and so on.  Shooting is still clicking but it now has to be a click on the part of the screen you want to shoot at.  PREPARE TSO DIE";
			BirthMessage3="Also keep in mind that sometimes your screens will overlap and sometimes things will blend in with teh background and stuff.  Firing one the sides is normally more accurate they firing on the top or bottom unless target is directly in front of behind";
		}else{
			birth=false;
			death = true;
		string KillMethod = player.GetComponent<Health>().lastattack;
		// Integer Random.Range returns 0 to 999, and the roll is redone every frame while dead, so
		// the shown message can change between frames. Each else-if takes the values below its
		// bound not caught above: a roll of 12 gives the second message (rolls 5 to 19, a 1.5%
		// chance).
		int killchances= Random.Range(0, 1000);
		if(KillMethod == "bullet"){
			if(killchances<5){
				KillMessage = "YOU WERE SHOT";
			}else if(killchances<20){
				KillMessage="I don't know what makes you so stupid, but it really works!";
			}else if(killchances<50){
				KillMessage="I don't know what your problem is, but I'll bet it's hard to pronounce.";
			}else if(killchances<70){
				KillMessage="You're a good example of why some animals eat their young.";
			}else if(killchances<100){
				KillMessage="Thank you! Now I have something to show my friends at the next National How Not To Play Games World Expo";
			}else if(killchances<120){
				KillMessage="I would ask why you died but when stupidity is a reasonable explaination I see no reason to use any other";
			}else if(killchances<200){
				KillMessage="Thou art like a toad; ugly and venomous";
			}else if(killchances<250){
				KillMessage="Why don't you slip into something more comfortable....like a coma?";
			}else if(killchances<300){
				KillMessage="Methinkst thou art a general offence and every man ought to beat thee";
			}else if(killchances<350){
				KillMessage="Hasta la vista, baby";
			}else if(killchances<400){
				KillMessage="Do you know what you just did?  Don't do that.";
			}else if(killchances<450){
				KillMessage="Don't let your mind wander.  Its too small to be let out by its own";
			}else if(killchances<500){
				KillMessage="Don't panic.  Consult a towel.  Now panic";
			}else if(killchances<550){
				KillMessage="Are you always this stupid or are you making a special effort today";
			}else if(killchances<600){
				KillMessage="Your breathing annoys me";
			}else if(killchances<700){
				KillMessage="REMEMBER, DEATH IS VICTORY";
			}else if(killchances<800){
				KillMessage="OOPS";
			}else if(killchances<900){
				KillMessage="At least you have the good sense to die";
			}else{
				KillMessage="I don't exactly hate you, but if you were on fire and I had water, I'd drink it.";}
		fontSize=50;
		}
		// lastattack is compared case-sensitively; a value matching none of the four cases leaves
		// the previous KillMessage and fontSize in place.
		if(KillMethod == "drowned"){
			KillMessage = "YOU WERE DROWNED(Note: The water is also radioactive)";
			fontSize=50;
		}
		if(KillMethod == "Trampled"){
			if(killchances<5){
				KillMessage = "You were trampled by a charging enemy";
			}else if(killchances<40){
				KillMessage="I don't know what makes you so stupid, but it really works!";
			}else if(killchances<60){
				KillMessage="I don't know what your problem is, but I'll bet it's hard to pronounce.";
			}else if(killchances<100){
				KillMessage="Thank you! Now I have something to show my friends at the next National How Not To Play Games World Expo";
			}else if(killchances<120){
				KillMessage="I would ask why you died but when stupidity is a reasonable explaination I see no reason to use any other";
			}else if(killchances<200){
				KillMessage="Thou art like a toad; ugly and venomous";
			}else if(killchances<250){
				KillMessage="Why don't you slip into something more comfortable....like a coma?";
			}else if(killchances<300){
				KillMessage="Methinkst thou art a general offence and every man ought to beat thee";
			}else if(killchances<350){
				KillMessage="Hasta la vista, baby";
			}else if(killchances<400){
				KillMessage="Do you know what you just did?  Don't do that.";
			}else if(killchances<450){
				KillMessage="Don't let your mind wander.  Its too small to be let out by its own";
			}else if(killchances<500){
				KillMessage="Don't panic.  Consult a towel.  Now panic";
			}else if(killchances<550){
				KillMessage="Are you always this stupid or are you making a special effort today";
			}else if(killchances<600){
				KillMessage="Your breathing annoys me";
			}else if(killchances<700){
				KillMessage="REMEMBER, DEATH IS VICTORY";
			}else if(killchances<800){
				KillMessage="OOPS";
			}else if(killchances<900){
				KillMessage="At least you have the good sense to die";
			}else{
				KillMessage="I don't exactly hate you, but if you were on fire and I had water, I'd drink it.";}
		fontSize=50;}
		if(KillMethod == "Wall"){
			fontSize=50;
			KillMessage ="You were killed by an wall.  Did we not mention this?  I could have sworn we did.";
		}
		}
	}
	
	void OnGUI () {
	GUIStyle labelStyle;
	labelStyle = GUI.skin.label;
		GUI.skin.button.fontSize=fontSize;
		GUI.skin.box.fontSize=fontSize;
		labelStyle.fontSize=fontSize;
	
	// The button is a sixteenth of the screen wide and a twentieth tall, in the top-left corner;
	// LoadLevel(0) loads the first scene in the build list.
	if (GUI.Button(new Rect(0, 0, halfscreenlength/8, halfscreenheight/10), "Main Menu")) {
            Application.LoadLevel(0);
		
        } 
	
	// Unity's bool conversion treats a destroyed object as false, so these boxes are skipped while
	// player still refers to a destroyed instance.
	if (player) {
			pointsofplayer = GameObject.Find("Death Sentences").GetComponent<Upgrades>().points;
pointsofplayerstring = pointsofplayer.ToString();
		healthofplayer = player.GetComponent<Health>().health;
		healthofplayerstring = healthofplayer.ToString();
		// At 1920x1080 the health box sits at x 960, y 540/11*4 ≈ 196, and is 192 wide by about 39
		// tall; the points box starts just below it at y ≈ 231.
		GUI.Box(new Rect(halfscreenlength, halfscreenheight/11*4, halfscreenlength*2/(5*2), halfscreenheight/14),("health="+healthofplayerstring));
		GUI.Box(new Rect(halfscreenlength, halfscreenheight/7*3, halfscreenlength*2/(5*2), halfscreenheight/14),("points="+pointsofplayerstring));
		}
	// The intro boxes show only while the player is alive and birth is still set. At 1080 pixels
	// tall they start at y 216, 396 and 576 and are 108 tall each.
	if(death != true && birth==true ){GUI.Box(new Rect(halfscreenlength/5, (halfscreenheight/15*6), halfscreenlength*16/(10), (halfscreenheight/5)),BirthMessage1);
	GUI.Box(new Rect(halfscreenlength/5, (halfscreenheight/15*11), halfscreenlength*16/(10), (halfscreenheight/5)),BirthMessage2);
	GUI.Box(new Rect(halfscreenlength/5, (halfscreenheight/15*16), halfscreenlength*16/(10), (halfscreenheight/5)),BirthMessage3);
	}else if(death==true){GUI.Box(new Rect(halfscreenlength/3, (halfscreenheight/15*10), halfscreenlength*16/(10), (halfscreenheight/4)),KillMessage);
		}
	
	}
}
