/*
 * Runs endless waves: each frame it tracks objects on layer 8 and, once none remain, raises
 * waveNumber and spawns 1 + waveNumber² random prefabs from spawns.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
public class WaveArenaLoader : MonoBehaviour {
	public GameObject[] spawns;
	public int waveNumber;
	public GameObject[] enemies;
	public GameObject[] gameobjectsarray;
	public List<GameObject> enemiesList = new List<GameObject>();
	public List<GameObject> gameobjects = new List<GameObject>();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	gameobjectsarray = (GameObject[])FindObjectsOfType(typeof (GameObject));	
	gameobjects = gameobjectsarray.ToList();
		for (var i = 0; i < gameobjects.Count; i++) {
			if(gameobjects[i].layer == 8)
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
		// With waveNumber at 0, the first empty frame gives wave 1 and 2 spawns, and wave 3 gives
		// 10; only spawned objects on layer 8 hold off the next wave.
		if(enemies.Length==0)
		{
			waveNumber+=1;
			for(var f=0;f<1+waveNumber*waveNumber;f++)
			{
			// Integer Range puts x and y from -24 to 23, at z 0.
			Instantiate(spawns[ UnityEngine.Random.Range(0,spawns.Length)],new Vector3(UnityEngine.Random.Range(-24,24),UnityEngine.Random.Range(-24,24),0),transform.rotation);
			}
		}
	}
}
