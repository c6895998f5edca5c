/*
 * Handles one shop item: it shows the price while the item is unowned, and a BUY button charges
 * GameData coins. The medkit is a consumable, so its button stays and each purchase adds one; a
 * weapon is bought once and its button is then hidden.
 */
using UnityEngine;

public class StoreItem : MonoBehaviour {
	public int itemPrice;
	public string itemName;
	public bool haveItem=false;
	public GameObject button;
	public GUISkin mSkin;	
	GUIStyle style;
	public AudioClip pickupSound;	
	public AudioClip fullSound;
	void Start () {
		haveItem= GameData.haveWeapon(itemName);
		// Owned weapons hide their button at load, while the medkit always keeps it.
		if(haveItem && itemName!=GameData.MEDI_KIT)
			button.SetActive(false);
		style=new GUIStyle(mSkin.customStyles[2]);
		style.fontSize =Mathf.RoundToInt (Screen.height*0.07f);
	}
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI(){
		if(!haveItem){
			GUI.depth=-10;
			GUI.Label(new Rect(Screen.width*0.64f, Screen.height*0.43f, Screen.width*0.17f, Screen.height*0.12f),"$"+itemPrice,style);
		}
		if(itemName==GameData.MEDI_KIT){
			GUI.depth=-10;
			GUI.Label(new Rect(Screen.width*0.64f, Screen.height*0.43f, Screen.width*0.17f, Screen.height*0.12f),"$"+itemPrice,style);
			// Also shows how many medkits the player already holds.
			GUI.Label(new Rect(Screen.width*0.5f, Screen.height*0.53f, Screen.width*0.17f, Screen.height*0.12f),"+"+GameData.getMediKit(itemName),style);
		}
	}
	void On_ButtonUp(string buttonName){
		if(buttonName=="BUY"){
			// An exact balance is enough: 100 coins buys an item priced 100.
			if(GameData.userTotalCoins>=itemPrice){
				playBuySound();
				if(itemName==GameData.MEDI_KIT){
					GameData.setMediKit(itemName,1);					
					GameData.setCoins(-itemPrice);
				}else{
					haveItem=true;
					// The item is granted before the coins are charged; when the balance is short,
					// only fullSound plays and nothing else changes.
					GameData.buyWeapon(itemName,5);					
					GameData.setCoins(-itemPrice);
					button.SetActive(false);
				}				
			}else{
				playFailedSound();
			}
		}
	}
	/// <summary>
	/// Both sounds need an AudioSource on this object and the sound setting switched on.
	/// </summary>
	void playFailedSound(){
		if(fullSound && GameData.isSound)
			audio.PlayOneShot(fullSound);	
	}
	void playBuySound(){
		if(pickupSound && GameData.isSound)
			audio.PlayOneShot(pickupSound);	
	}
}
