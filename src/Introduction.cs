/*
 * Draws a title box and three buttons, each loading a scene by build index when clicked.
 */
using UnityEngine;

public class Introduction : MonoBehaviour {

	void OnGUI()
	{
		GUI.Box (new Rect(Screen.width/3,0,Screen.width/3,Screen.height/10), "A WALK IN THE PARK");
		// Each widget is a third of the screen wide in the middle column and a tenth high, and the
		// buttons fill rows two to four.
		if(GUI.Button(new Rect(Screen.width/3,Screen.height/10*2,Screen.width/3,Screen.height/10),"Endless Mode(Main Mode)"))
		{
			Application.LoadLevel(1);
		}
		else if(GUI.Button(new Rect(Screen.width/3,Screen.height/10*3,Screen.width/3,Screen.height/10), "Story Mode"))
		{
			Application.LoadLevel(2);
		}
		else if(GUI.Button(new Rect(Screen.width/3,Screen.height/10*4,Screen.width/3,Screen.height/10), "Credits"))
		{
			Application.LoadLevel(3);
		}
	}
}
