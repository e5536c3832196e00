/*
 * Drives an enemy that seeks the nearest object on layer 9, closes to 6 units and fires single
 * bullets with a random sideways spread while within 13 units. Each frame it keeps or re-searches
 * Target, turns and steps forward, then counts fireDelay down, and a Target equal to this object
 * means nothing was found.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
public class Snails : MonoBehaviour {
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
			// Any layer-9 object not yet held is appended one slot at a time, so enemies keeps its
			// entries between searches.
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
			for (var i = 0; i < enemies.Length; i++) {
				if(enemies[i] == null)
				{
					enemiesList = enemies.ToList();
					enemiesList.Remove(enemiesList[i]);
					enemies = enemiesList.ToArray();
				}
			}
			// Reset to 0 so the first non-null candidate is taken, after which only strictly
			// nearer ones replace it.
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
			if(Target == null)
			{
				Target = this.gameObject;
			}
		}
		targetRot = Vector3.RotateTowards(transform.forward, Target.transform.position - transform.position, 2, 0);
		// Up is the current right axis, as with the other enemies, so the roll stays in the plane.
		transform.rotation = Quaternion.LookRotation(targetRot, transform.right);
		// Inside 6 units the enemy stops moving but keeps turning and firing.
		if(Vector3.Distance(Target.transform.position, this.gameObject.transform.position) < 6)
		{
		}
		else
		{
			transform.Translate(Vector3.forward * Time.deltaTime * (enemyspeed));
		}
		
		if(fireDelay < 0 | fireDelay == 0)
		{
			if(Vector3.Distance(Target.transform.position, this.gameObject.transform.position) < 13 & Target != this.gameObject)
			{
				// The integer Range gives a yaw offset from -40 to 39 degrees, and the Z angle is
				// set to a fixed 10 rather than copied.
				Instantiate(EnemyBullet, new Vector3(transform.position.x, transform.position.y,0), Quaternion.Euler(new Vector3(transform.rotation.eulerAngles.x, transform.rotation.eulerAngles.y+UnityEngine.Random.Range(-40,40),10)));	
				fireDelay = startingFireDelay;
			}
		}
		else
		{
			fireDelay -= Time.deltaTime;
			
		}
	}
}
