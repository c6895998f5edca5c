/*
 * Draws the in-game HUD with IMGUI: cash, the level and enemy counts, the equipped weapon's image,
 * a medkit button with its count, and a pause button. Start scales every rect from the reference
 * layout, sets font sizes from the screen height and finds the player's FPSPlayer through the main
 * camera. Pause, from the button or Escape, is broadcast as a GameState message to receverObj; a
 * medkit, from its button or the L key, heals through UseHealthItem.
 */
using UnityEngine;

public class PlayScreen : MonoBehaviour 
{	
	FPSPlayer FPSPlayerComponent;
	public GameObject receverObj;
	public float healthToAdd = 25;
	public AudioClip healthSound;
	public AudioClip fullSound;
	/// <summary>
	/// Rects are laid out for a 1280-wide reference screen and rescaled once in Start.
	/// </summary>
	Rect KNIFE_rect = new Rect(1099, 35, 156, 31);	
	Rect katana_rect = new Rect(994, 43, 261, 34);	
	Rect settler_rect = new Rect(975, 10, 274, 76);	
	Rect MP5_rect = new Rect(1089, 10, 166, 71);	
	Rect m1911_rect = new Rect(1099, 10, 115, 72);		
	Rect M4_rect = new Rect(1008, 10, 248, 79);	
	Rect AK45_rect = new Rect(998, 10, 259, 70);	
	Rect smasher_rect = new Rect(993, 10, 262, 54);
	Rect health_rect = new Rect(428, 5, 68, 68);
	Rect healthBtn_rect = new Rect(425, 5, 68, 68);	
	Rect coin_rect1 = new Rect (620, 10, 72, 28);
	Rect enemy_rect = new Rect (620, 750, 72, 28);
	Rect pauseBtn_rect = new Rect(4, 5, 60, 60);
	Rect lbl_ammo_rect = new Rect(1150, 100, 100, 100);
	public GUIStyle pauseBtn;
	public GUIStyle healthBtn;
	public Texture2D[] tx_weapons;
	public static string AmmoTxt = string.Empty;
	bool printMsgs = false;
	public GUISkin mSkin;
	GUIStyle style;
	GUIStyle style1;
	
	void Start()
	{
		GameData.getMediKit(GameData.MEDI_KIT);
		// Requires the main camera to have a CameraKick whose playerObj carries the FPSPlayer.
		FPSPlayerComponent=Camera.main.transform.GetComponent<CameraKick>().playerObj.GetComponent<FPSPlayer>();
		if(PlayerPrefs.GetInt("SOUND",1)==1){
			AudioListener.volume =1;
		}else{
			AudioListener.volume =0;
		}
		CommonMethods.scaleRect(ref KNIFE_rect,true);
		CommonMethods.scaleRect(ref katana_rect,true);
		CommonMethods.scaleRect(ref settler_rect,true);
		CommonMethods.scaleRect(ref MP5_rect,true);
		CommonMethods.scaleRect(ref m1911_rect,true);
		CommonMethods.scaleRect(ref M4_rect,true);
		CommonMethods.scaleRect(ref AK45_rect,true);
		CommonMethods.scaleRect(ref smasher_rect,true);
		CommonMethods.scaleRect(ref healthBtn_rect,true);
		CommonMethods.scaleRect(ref lbl_ammo_rect,true);
		CommonMethods.scaleRect(ref coin_rect1,true);
		CommonMethods.scaleRect(ref enemy_rect,true);
		// Only the pause button uses the 720-high reference; the other rects use the 800-high one.
		CommonMethods.scaleRect(ref pauseBtn_rect);
		CommonMethods.scaleRect(ref health_rect,true);
		style=new GUIStyle(mSkin.customStyles[1]);		
		// On a 720-high screen the two fonts come to 36 and 23 pixels.
		style.fontSize = Mathf.RoundToInt (Screen.height * 0.05f);	
		style1=new GUIStyle(mSkin.customStyles[0]);
		style1.fontSize =Mathf.RoundToInt (Screen.height*0.032f );	
		AdsManager.HideAdMobBanner();
	}	
	void OnEnable(){
		AdsManager.HideAdMobBanner();
	}
	void Update()
	{		
		if(Input.GetKeyDown(KeyCode.Escape)){
			// DontRequireReceiver lets the broadcast go out even if nothing under receverObj
			// handles GameState.
			receverObj.BroadcastMessage ("GameState" ,GUIManager.GameStates.PAUSE, SendMessageOptions.DontRequireReceiver);		
		}
		if(Input.GetKeyDown(KeyCode.L) && GameData.healthItem>0)
		{
			UseHealthItem();			
		}
	}
	void OnGUI()
	{
		GUI.Label (coin_rect1, "Cash: $"+GameData.userTotalCoins.ToString(),style);
		GUI.Label (enemy_rect, "level:"+GameData.currentLevel+"\t\tEnemy: "+GameManager.enemyCount+"/"+GameManager.totalEnemies,style1);
		// Values 1 to 8 each pick their own rect and texture, so tx_weapons needs at least nine
		// entries; any other value draws no weapon.
		switch(GameData.currentWeapon){
		case 1:			
			GUI.DrawTexture(KNIFE_rect, tx_weapons[1]);
			break;
		case 2:
			GUI.DrawTexture(m1911_rect, tx_weapons[2]);
			break;
		case 3:
			GUI.DrawTexture(smasher_rect, tx_weapons[3]);
			break;
		case 4:
			GUI.DrawTexture(MP5_rect, tx_weapons[4]);
			break;
		case 5:
			GUI.DrawTexture(AK45_rect, tx_weapons[5]);
			break;
		case 6:
			GUI.DrawTexture(M4_rect, tx_weapons[6]);
			break;
		case 7:
			GUI.DrawTexture(settler_rect, tx_weapons[7]);
			break;
		case 8:
			GUI.DrawTexture(katana_rect, tx_weapons[8]);
			break;
		}
		if(GameData.healthItem>0){
			if(GUI.Button(healthBtn_rect, string.Empty, healthBtn)){
				UseHealthItem();
			}
			GUI.Label (health_rect,"+"+GameData.healthItem,style1);
		}
		if(GUI.Button(pauseBtn_rect, string.Empty, pauseBtn))
		{
			receverObj.BroadcastMessage ("GameState" ,GUIManager.GameStates.PAUSE, SendMessageOptions.DontRequireReceiver);		
		}
	}
	void UseHealthItem(){
		// A medkit is spent only when it actually heals; at full health fullSound plays and the
		// count is left alone.
		if(FPSPlayerComponent.hitPoints < FPSPlayerComponent.maximumHitPoints)
		{
			FPSPlayerComponent.HealPlayer(healthToAdd);			
			if(healthSound)
			{
				AudioSource.PlayClipAtPoint(healthSound, FPSPlayerComponent.transform.position, 0.75f);
			}
			GameData.setMediKit(GameData.MEDI_KIT, -1);
			// Reads the medkit count back with the same call Start makes on entry.
			GameData.getMediKit(GameData.MEDI_KIT);
		}
		else
		{			
			if(fullSound)
			{
				AudioSource.PlayClipAtPoint(fullSound, FPSPlayerComponent.transform.position, 0.75f);
			}
		}
	}
}
