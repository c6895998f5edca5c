using UnityEngine;

/// <summary>
/// The saved game state: coins, level, bought weapons and medkits, kept in PlayerPrefs and saved at
/// once.
/// </summary>
public class GameData {
	public const string MEDI_KIT="MEDI_KIT";
	public static int userTotalCoins=PlayerPrefs.GetInt("COINS",0);
	public static int currentLevel;
	public static int healthItem;
	public static int currentWeapon;
	// Follows the sound toggle that MainMenu saves; on when nothing is saved.
	public static bool isSound{
		get{ return PlayerPrefs.GetInt("SOUND",1)==1; }
	}
	public static int getCoins(){
		userTotalCoins=PlayerPrefs.GetInt("COINS",0);
		return userTotalCoins;
	}
	public static void setCoins(int coins){
		userTotalCoins=getCoins()+coins;
		save("COINS",userTotalCoins);
	}
	public static int getLevel(){
		currentLevel=PlayerPrefs.GetInt("LEVEL",1);
		return currentLevel;
	}
	public static void setLevel(int level){
		currentLevel=level;
		save("LEVEL",level);
	}
	public static bool haveWeapon(string name){
		return PlayerPrefs.GetInt(name,0)>0;
	}
	public static void buyWeapon(string name,int value){
		save(name,value);
	}
	public static int getMediKit(string key){
		healthItem=PlayerPrefs.GetInt(key,0);
		return healthItem;
	}
	public static void setMediKit(string key,int count){
		healthItem=getMediKit(key)+count;
		save(key,healthItem);
	}
	static void save(string key,int value){
		PlayerPrefs.SetInt(key,value);
		PlayerPrefs.Save();
	}
}
