/*
 * Spawns a level's enemies one batch at a time. Each FixedUpdate calls Spawn, which starts a
 * delayed coroutine unless one is already pending, five or more enemies are alive, or time is
 * paused. Enabling the component recomputes the level's enemy total from GameData and publishes it
 * to GameManager.
 */
using UnityEngine;
using System.Collections;
using System;

public class EnemySpawner : MonoBehaviour {
	/// <summary>
	/// Static count of live enemies, shared by every spawner; Spawn stops starting batches once it
	/// reaches 5.
	/// </summary>
	public static int currentEnemys=0;
	public Transform[] spawnPoints;
	public GameObject[] enemyPrefabs;
	public AutoWayPoint[] wapoints;
	AI AIComponent;
	private int currentLevel;
	public int totalEnemies=20;
	private int yieldTime=3;
	private bool wait=false;
	int enemiesToSpawnAtTheSameTime=1;
	// Use this for initialization
	void Start () {
	}
	void OnEnable() {
		reset ();
	}
	// Update is called once per frame
	void FixedUpdate () {
		Spawn ();
	}
	void Spawn(){
		if(wait || currentEnemys>=5 ||Time.timeScale<=0)return;
		if(totalEnemies>0){
			// Set before the coroutine starts, so later FixedUpdates cannot queue another batch
			// during the 3-second wait.
			wait=true;
			StartCoroutine(delay());	
		}	
	}
	IEnumerator delay(){
		yield return new WaitForSeconds(yieldTime);
		for(int s=0; s<enemiesToSpawnAtTheSameTime;s++){			
			int rand=UnityEngine.Random.Range(0,enemyPrefabs.Length);
			Transform spawnPoint=spawnPoints[UnityEngine.Random.Range(0,spawnPoints.Length)];
			GameObject enemy=Instantiate(enemyPrefabs[rand],spawnPoint.position,spawnPoint.rotation)as GameObject;
			AIComponent =enemy.transform.GetComponent<AI>();
			// The prefab's index also picks its waypoint, so wapoints needs an entry for every
			// prefab.
			AIComponent.firstWayPoint = wapoints[rand];
		}
		currentEnemys++;
		totalEnemies--;	
		wait=false;
	}
	private void reset(){
		currentLevel=GameData.getLevel ();
		// Example: level 10 gives 3 + ceil(3.233) = 7 enemies; level 0 gives 3.
		totalEnemies=3+(int)System.Math.Ceiling(currentLevel*0.3233333333333333);
		GameManager.enemyCount=totalEnemies;
		GameManager.totalEnemies=totalEnemies;
		// A new level starts with none of its enemies alive.
		currentEnemys=0;
		GameManager.isFinish=false;
	}
}
