/*
 * Shows the failed panel: enabling it freezes time and shows ads, disabling it hides the banner,
 * and released buttons load a scene: Restart reloads the current one, Home loads scene 0 and Store
 * loads scene 1.
 */
using UnityEngine;

public class FailedScreen : MonoBehaviour
{
    public GameObject receverObj;
    public Texture2D txbackground;

	void Start ()
    {
        
	}
    void OnEnable()
    {
        // Stops the game clock behind the failed screen; GUIManager.Start sets timeScale back when the
        // next round loads.
        Time.timeScale = 0;

        AdsManager.ShowBannerAd();
        AdsManager.ShowAd();
    }

    void OnDisable()
    {
        AdsManager.HideAdMobBanner();
    }
    void Update()
    {



	}

    void OnGUI()
    {
        if (txbackground)
        {
            GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f), txbackground);
        }
    }

    void On_ButtonUp(string buttonName)
    {
        if (buttonName == "Restart")
        {
            // This Restart leaves the stored level as it is, unlike the complete screen's Restart,
            // which lowers it first.
            Application.LoadLevel(Application.loadedLevel);
        }

        if (buttonName == "Home")
        {
            Application.LoadLevel(0);
        }

        if (buttonName == "Store")
        {
            Application.LoadLevel(1);
        }


        
    }

    
}
