/*
 * Draws the credits screen with immediate-mode GUI: a title box and a column of boxes a third of
 * the screen wide, plus a Main Menu button that loads scene index 0.
 */
using UnityEngine;

public class Credits : MonoBehaviour
{
	void OnGUI()
	{
		
		
		GUI.Box(new Rect(Screen.width/3,0,Screen.width/3,Screen.height/10), "Credits");
		
		//Box1
		
		GUI.Box(new Rect(Screen.width/3,Screen.height/10*2,Screen.width/3,Screen.height/10), "Lead Coder- Alex Marlin");
		//Box2
		
		GUI.Box(new Rect(Screen.width/3,Screen.height/10*3,Screen.width/3,Screen.height/10), "Music- Jordan Pike and Robin Vale");
		
		//Box3
		
		GUI.Box(new Rect(Screen.width/3,Screen.height/10*4,Screen.width/3,Screen.height/10), "Story- cASEY tHORN");
		//Box4
		
		GUI.Box(new Rect(Screen.width/3,Screen.height/10*5,Screen.width/3,Screen.height/10), "Art- Robin Vale");

		// Screen sizes are ints, so height/10 is truncated before multiplying. At 1080 this row
		// starts at 108*6 = 648.
		GUI.Box(new Rect(Screen.width/3,Screen.height/10*6,Screen.width/3,Screen.height/10), "Assorted good ideas-Dana Quill");
		
		// The button is 1/16 of the width and 1/20 of the height, at the top-left corner.
		if(GUI.Button(new Rect(0,0,Screen.width/2/8,Screen.height/20), "Main Menu"))
		{
			Application.LoadLevel(0);
		}
		
	}
}
