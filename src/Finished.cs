using UnityEngine;

public class Finished : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnEnable(){
		ui_buttonsInGame.isFinish=true;
		// Freezes the game when the finish screen appears; the spawner also stops while timeScale
		// is 0.
		Time.timeScale=0;
	}
	void OnDisable(){
		
	}
}
