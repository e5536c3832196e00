/*
 * Drives an enemy that targets the nearest layer-9 object, turns toward it, advances until within
 * 6 units and fires one bullet straight ahead when it is within 13 units. The search runs only
 * when Target is null, is this object, or lies beyond Range; otherwise the held target is reused
 * each frame.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
public class SnakeHead : MonoBehaviour {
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
			// A destroyed entry compares equal to null and is dropped by copying the array to a
			// list and back, since arrays cannot shrink.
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
				if(Vector3.Distance(obstacle.transform.position, this.gameObject.transform.position) < currentClosest | currentClosest == 0 | Target == this.gameObject)
				{
					Target = obstacle;
					currentClosest = Vector3.Distance(obstacle.transform.position, this.gameObject.transform.position);
				}
			}
			// With no candidates this object stands in as Target, so the distance and rotation
			// code below has an object to read.
			if(Target == null)
			{
				Target = this.gameObject;
			}
		}
		targetRot = Vector3.RotateTowards(transform.forward, Target.transform.position - transform.position, 2, 0);
		transform.rotation = Quaternion.LookRotation(targetRot, transform.right);
		if(Vector3.Distance(Target.transform.position, this.gameObject.transform.position) < 6)
		{
		}
		else
		{
			// Moves along local forward at enemyspeed units per second, scaled by frame time.
			transform.Translate(Vector3.forward * Time.deltaTime * (enemyspeed));
		}
		
		// The delay is reset only after a shot, so with no target in range it stays at or below
		// zero and fires at once when one arrives.
		if(fireDelay < 0 | fireDelay == 0)
		{
			if(Vector3.Distance(Target.transform.position, this.gameObject.transform.position) < 13 & Target != this.gameObject)
			{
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
