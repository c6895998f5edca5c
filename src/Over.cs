using UnityEngine;

public class Over : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnEnable(){
		ui_buttonsInGame.isOver=true;
		// Freezes the game when the game-over screen appears.
		Time.timeScale=0;
	}
	void OnDisable(){
		
	}
}
