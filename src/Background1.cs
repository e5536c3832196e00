/*
 * Moves the background to the Player-tagged object's position divided by slownessofbackground. At
 * 6, a player at (12,0,0) puts the background at (2,0,0).
 */
using UnityEngine;

public class Background1 : MonoBehaviour
{
	public float slownessofbackground = 6;

	void Update()
	{
		if (GameObject.FindWithTag("Player")) {
			transform.position = GameObject.FindWithTag ("Player").transform.position / slownessofbackground;
		} else if (GameObject.FindWithTag ("Player(Perspective)")) {
		}
	}
}
