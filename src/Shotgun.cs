/*
 * Drives an enemy that finds the nearest object on layer 9, turns and moves toward it, and fires a
 * five-bullet spread once it is within 12 units. Update searches again only when Target is
 * missing, is this object, or lies beyond Range, then aims, moves and counts down fireDelay each
 * frame.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
public class Shotgun : MonoBehaviour {
	public GameObject EnemyBullet;
	public GameObject Target;
	public GameObject[] enemies;
	public GameObject[] gameobjectsarray;
	public List<GameObject> enemiesList = new List<GameObject>();
	public List<GameObject> gameobjects = new List<GameObject>();
	public float Range = 15;
	public float currentClosest;
	public Vector3 targetRot;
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
			// Scans every active GameObject and appends layer-9 ones not already held, so enemies
			// keeps its entries between searches and grows one slot per new entry.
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
				// Destroyed entries compare equal to null, and one is dropped by rebuilding the
				// array through a list, since arrays cannot shrink.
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
				// Nearest wins: at distances 8, 5 and 10 the target becomes the 8 one
				// (currentClosest is 0), then the 5 one, and the 10 one is rejected.
				if(Vector3.Distance(obstacle.transform.position, this.gameObject.transform.position) < currentClosest | Target == this.gameObject | currentClosest == 0)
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
		// Turns up to 2 radians per frame toward the target, and the zero keeps the forward
		// vector's length unchanged.
		targetRot = Vector3.RotateTowards(transform.forward, Target.transform.position - transform.position, 2, 0);
		transform.rotation = Quaternion.LookRotation(targetRot, transform.right);
		if(Vector3.Distance(Target.transform.position, this.gameObject.transform.position) < 6)
		{
		}
		else
		{
			transform.Translate(Vector3.forward * Time.deltaTime * (enemyspeed));
		}
		
		// When the target is out of reach the delay stays at or below zero, so it fires on the
		// first frame the target comes within 12 units.
		if(fireDelay < 0 | fireDelay == 0)
		{
			if(Vector3.Distance(Target.transform.position, this.gameObject.transform.position) < 12 & Target != this.gameObject)
			{
				// Five bullets leave at z 0, pitched 0, ±15 and ±7.5 degrees about the X axis to
				// form the spread.
				Instantiate(EnemyBullet, new Vector3(transform.position.x, transform.position.y,0), transform.rotation);
				Instantiate(EnemyBullet, new Vector3(transform.position.x, transform.position.y,0), Quaternion.Euler(transform.rotation.eulerAngles.x+15,transform.eulerAngles.y,transform.rotation.eulerAngles.z));	
				Instantiate(EnemyBullet, new Vector3(transform.position.x, transform.position.y,0), Quaternion.Euler(transform.rotation.eulerAngles.x-15,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z));	
				Instantiate(EnemyBullet, new Vector3(transform.position.x, transform.position.y,0), Quaternion.Euler(transform.rotation.eulerAngles.x+7.5f,transform.eulerAngles.y,transform.rotation.eulerAngles.z));	
				Instantiate(EnemyBullet, new Vector3(transform.position.x, transform.position.y,0), Quaternion.Euler(transform.rotation.eulerAngles.x-7.5f,transform.rotation.eulerAngles.y,transform.rotation.eulerAngles.z));	
				fireDelay = startingFireDelay;
			}
		}
		else
		{
			fireDelay -= Time.deltaTime;
			
		}

	}
}
