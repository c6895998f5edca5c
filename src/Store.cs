/*
 * Runs the weapon shop screen: a carousel of item objects with one active at a time, cycled by
 * NEXT and PREV, plus a coin balance label and a free-coins panel that offers a rewarded video.
 * Button names arrive through On_ButtonUp. PLAY and BACK hide the banner, start the activity
 * indicator and load scene 2 or scene 0. Opening the shop advances the ad rotation by one ShowAd
 * call.
 */
using UnityEngine;
public class Store : MonoBehaviour {
	public Texture2D txbackground;
	public Texture2D txtitle;
	public GameObject[] items;
	public int currentItem=0;
	public GameObject freeCoinScreen;
	public GUISkin mSkin;	
	GUIStyle style1;
	void Start () {	
		GameData.getCoins ();	
		navigate ();
		style1=new GUIStyle(mSkin.customStyles[2]);
		style1.fontSize =Mathf.RoundToInt (Screen.height*0.06f);	
		AdsManager.ShowAd();
	}
	// Update is called once per frame
	void Update () {
		
	}
	void OnGUI(){		
		if(txbackground)
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),txbackground);
		if(txtitle)
			GUI.DrawTexture(new Rect(Screen.width*0.2f, Screen.height*0.1f, Screen.width*0.6f,Screen.height*0.2f),txtitle);
		GUI.Label(new Rect(Screen.width*0.46f, Screen.height*0.015f, Screen.width*0.17f, Screen.height*0.12f),GameData.userTotalCoins.ToString(),style1);
	}
	void On_ButtonUp(string buttonName){
		if(buttonName=="NEXT"){
			Debug.Log(buttonName);
			// Both directions wrap: NEXT past the last item returns to 0, and PREV below 0 goes to
			// the last item.
			currentItem++;
			if(currentItem>=items.Length)
				currentItem=0;
			navigate();
		}
		if(buttonName=="PREV"){
			Debug.Log(buttonName);
			currentItem--;
			if(currentItem<0)
				currentItem=items.Length-1;
			navigate();
		}
		if(buttonName=="PLAY"){
			AdsManager.HideAdMobBanner();
			Load();
			Application.LoadLevel(2);			
		}
		if(buttonName=="BACK"){
			AdsManager.HideAdMobBanner();
			Load();
			Application.LoadLevel(0);			
		}
		if(buttonName=="FREE_COINS"){
			freeCoinScreen.SetActive(true);
		}
		if(buttonName=="VIDEO"){
			// The panel closes right after the request; the coins come later through the
			// rewarded-ad listener.
			AdsManager.ShowRewardedAd();
			freeCoinScreen.SetActive(false);
		}
		if(buttonName=="CANCEL"){
			freeCoinScreen.SetActive(false);
		}
	}
	void navigate(){
		// Indexes 0 to 9 are switched off one by one, so items must hold at least ten entries.
		items[0].SetActive(false);
		items[1].SetActive(false);
		items[2].SetActive(false);
		items[3].SetActive(false);
		items[4].SetActive(false);
		items[5].SetActive(false);
		items[6].SetActive(false);
		items[7].SetActive(false);
		items[8].SetActive(false);
		items[9].SetActive(false);
		items[currentItem].SetActive(true);
	}
	void  Load (){
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();   
	}
	public string GetBadgeString( int badgeNum ){
        // Return a string formated so that a badge number 1, will be formated as "000001"
        return string.Format("{0:000000}", badgeNum);
    }
}
