/*
 * Gives a segment its own target search and fire timer: it finds the nearest layer-9 object and
 * fires one bullet along its current facing when that object is within 13 units. It neither turns
 * nor moves itself, so shots go wherever the segment already points.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
public class SnakeSeg : MonoBehaviour {
	public GameObject[] enemies;
	public GameObject[] gameobjectsarray;
	public GameObject EnemyBullet;
	public float currentClosest;
	public GameObject Target;
	public Vector3 targetRot;
	public List<GameObject> enemiesList = new List<GameObject>();
	public List<GameObject> gameobjects = new List<GameObject>();
	public float Range = 15;
	public float enemyspeed = 1;
	public float startingFireDelay = 1;
	public float fireDelay = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame

	void Update () {
		// Searches again only when Target is null, is this object, or is farther than Range.
		if(Target==null||Target==this.gameObject||Target.transform.position != Target.transform.position || Vector3.Distance(Target.transform.position, transform.position) > Range)
		{
			gameobjectsarray = (GameObject[])FindObjectsOfType(typeof (GameObject));	
			gameobjects = gameobjectsarray.ToList();
			for (var i = 0; i < gameobjects.Count; i++) {
				if(gameobjects[i].layer == 9)
				{
					if(!enemies.Contains(gameobjects[i]))
					{
						Array.Resize(ref enemies, enemies.Length+1);
						enemies[enemies.Length-1] = gameobjects[i];
					}
				}
			}
			// Destroyed entries equal null, and each one found is cut by rebuilding the array
			// through a list.
			for (var i = 0; i < enemies.Length; i++) {
				if(enemies[i] == null)
				{
					enemiesList = enemies.ToList();
					enemiesList.Remove(enemiesList[i]);
					enemies = enemiesList.ToArray();
				}
			}
			currentClosest = 0;
			foreach(GameObject obstacle in enemies)
			{
				if(obstacle == null)
				{
					continue;
				}
				// The first valid object is always taken because each search begins currentClosest
				// at 0.
				if(Vector3.Distance(obstacle.transform.position, this.gameObject.transform.position) < currentClosest | currentClosest == 0 | Target == this.gameObject)
				{
					Target = obstacle;
					currentClosest = Vector3.Distance(obstacle.transform.position, this.gameObject.transform.position);
				}
			}
			// This object stands in for no target, and the check below then refuses to fire.
			if(Target == null)
			{
				Target = this.gameObject;
			}
		}
		if(fireDelay < 0 | fireDelay == 0)
		{
			if(Vector3.Distance(Target.transform.position, this.gameObject.transform.position) < 13 & Target != this.gameObject)
			{
				// Spawns at z 0 with the segment's own rotation, and fireDelay resets only after a
				// shot.
				Instantiate(EnemyBullet, new Vector3(transform.position.x, transform.position.y,0), transform.rotation);
				fireDelay = startingFireDelay;
			}
		}
		else
		{
			fireDelay -= Time.deltaTime;
			
		}
	}
}
