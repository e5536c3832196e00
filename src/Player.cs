using UnityEngine;

public class Player : MonoBehaviour {
	public int playerspeed=1;
	void Start () {
	
	}
	// Update is called once per frame
	public bool moving;
	/// <summary>
	/// Once a vertical key has set moving in the same frame, horizontal motion is divided by sqrt 2;
	/// e.g. speed 1 gives about 0.707 sideways. The vertical part is not scaled.
	/// </summary>
	void Update () 
	{
		//Movement control.  Moving checks if moving.  Prevents it from over speeding.//
		//WASD to control player.  Up Down Right and Left can also be used.//
		moving=false;
		if(Input.GetKey("up")||Input.GetKey("w")){transform.Translate(Vector3.up*Time.deltaTime*playerspeed);moving=true;}
		if(Input.GetKey("down")||Input.GetKey("s")){transform.Translate(Vector3.down*Time.deltaTime*playerspeed);moving=true;}
		if(Input.GetKey("right")||Input.GetKey("d")){if(moving){transform.Translate(Vector3.right*Time.deltaTime*playerspeed/Mathf.Sqrt(2));}else{transform.Translate(Vector3.right*Time.deltaTime*playerspeed);moving=true;}}
		// This else belongs only to the left-key if. moving is also cleared at the start of each
		// frame.
		if(Input.GetKey("left")||Input.GetKey("a")){if(moving){transform.Translate(Vector3.right*Time.deltaTime*-playerspeed/Mathf.Sqrt(2));}else{transform.Translate(Vector3.right*Time.deltaTime*-playerspeed);moving=true;}}
		else{if(!(Input.GetKey("left")||Input.GetKey("a")||Input.GetKey("right")||Input.GetKey("d")||Input.GetKey("down")||Input.GetKey("s")||Input.GetKey("up")||Input.GetKey("w")))
			{moving=false;}}//Prevents over speeding//
	}
}
