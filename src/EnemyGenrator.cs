/*
 * Spawns one enemy from a prefab at this object's position and rotation once the player is within
 * 50 units, as long as the shared GameManager count of enemies on the map is below five.
 */
using UnityEngine;

public class EnemyGenrator : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (isGenrated == false && GameManager.enemyOnMap < 5)
        {
            float distance = Vector3.Distance(this.transform.position, mPlayer.position);

            if (distance <= 50)
            {
                enemy = Instantiate(enemyReplacement, transform.position, transform.rotation) as GameObject;
                // The flag stops any further spawn from this generator, and the shared count is
                // raised here but never lowered.
                isGenrated = true;
                GameManager.enemyOnMap += 1;
            }
        }
	}

    public Transform mPlayer;
    public bool isGenrated = false;
    public GameObject enemyReplacement;
    public GameObject enemy;


}
