/*
 * Runs the main menu: it restores the sound and music toggle buttons and background music from
 * PlayerPrefs, draws the background and title, handles the menu buttons, quits on Escape, and
 * starts ads when enabled.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public Texture2D txbackground;
    public Texture2D txtitle;

    /*Setting Buttons 0- SoundOn, 1-SoundOff, 2- MusicOn, 3-MusicOff*/

    public GameObject[] items;

    public GameObject BgMusic = null;

    
   
    void Start ()
    {
        // A missing key reads as 1, so on first run both sound and music count as on.
        if (PlayerPrefs.GetInt ("SOUND", 1) == 1)
        {            
            items[0].SetActive(true);
            items[1].SetActive(false);
        }
        else
        {            
            items[1].SetActive(true);
            items[0].SetActive(false);            
        }




        if (PlayerPrefs.GetInt ("MUSIC", 1) == 1)
        {
            items[2].SetActive(true);
            items[3].SetActive(false);
            BgMusic.SetActive(true);
        }
        else
        {
            items[3].SetActive(true);
            items[2].SetActive(false);
            BgMusic.SetActive(false);
        }
	}

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    void OnGUI()
    {
        if (txbackground)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), txbackground);
        }

        if (txtitle)
        {
            // The title starts at 10% of each dimension and spans half the width and 22% of the
            // height; on 1280x720 it covers x 128 to 768 and y 72 to about 230.
            GUI.DrawTexture(new Rect(Screen.width * 0.1f,Screen.height * 0.1f,Screen.width * 0.5f,Screen.height * 0.22f),txtitle);
        }

        
    }

    void On_ButtonUp(string buttonName)
    {
        if (buttonName == "Play")
        {
            // The activity indicator is started before the load call so it shows while scene 2
            // loads.
            Load();
            Application.LoadLevel(2);
        }

        if (buttonName == "More")
        {
            AdsManager.ShowMore();
        }

        if (buttonName == "Store")
        {
            Application.LoadLevel(1);
        }

        if (buttonName == "Rate")
        {
            AdsManager.ShowRate();
        }

        // Each toggle hides its own button, shows the opposite one and saves the new value at once
        // so the next Start restores it; pressing SoundOn stores 0, turning sound off.
        if (buttonName == "SoundOn")
        {
            items[0].SetActive(false);
            items[1].SetActive(true);
            PlayerPrefs.SetInt("SOUND", 0);
            PlayerPrefs.Save();
        }

        if (buttonName == "SoundOff")
        {
            items[1].SetActive(false);
            items[0].SetActive(true);
            PlayerPrefs.SetInt("SOUND", 1);
            PlayerPrefs.Save();
        }

        if (buttonName == "MusicOn")
        {
            items[2].SetActive(false);
            items[3].SetActive(true);            
            PlayerPrefs.SetInt("MUSIC", 0);
            PlayerPrefs.Save();
            // Music also switches BgMusic immediately, while the sound toggles only store their
            // flag here.
            BgMusic.SetActive(false);
        }

        if (buttonName == "MusicOff")
        {
            items[3].SetActive(false);
            items[2].SetActive(true);            
            PlayerPrefs.SetInt("MUSIC", 1);
            PlayerPrefs.Save();
            BgMusic.SetActive(true);
        }
    }

    void OnEnable()
    {
        // InitiateAds runs on every enable of the menu, before the banner and ad are shown.
        AdsManager.GetInstance().InitiateAds();
        AdsManager.ShowBannerAd();
        AdsManager.ShowAd();
    }


    void Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
    
}
