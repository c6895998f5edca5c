/*
 * Shows the round-complete panel: enabling it freezes time and shows ads, disabling it hides the
 * banner, OnGUI draws a centred background, and each released button name picks a scene to load.
 */
using UnityEngine;

public class CompleteScreen : MonoBehaviour
{
    public GameObject receverObj;
    public Texture2D txbackground;

	void Start ()
    {
        
	}

    void OnEnable()
    {
        // Freezes gameplay while this screen is up; GUIManager.Start sets timeScale back when the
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
            // A 20% inset with 60% size centres the panel; at 1920x1080 it spans x 384 to 1536 and
            // y 216 to 864.
            GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.2f, Screen.width * 0.6f, Screen.height * 0.6f), txbackground);
        }
    }

    void On_ButtonUp(string buttonName)
    {
        if (buttonName == "Next")
        {
            Application.LoadLevel(Application.loadedLevel);
        }

        if (buttonName == "Restart")
        {
            // Restart lowers the stored level by one before reloading this scene, so level 4
            // becomes 3; Next reloads without changing it.
            GameData.setLevel(GameData.currentLevel - 1);
            Application.LoadLevel(Application.loadedLevel);
        }

        if (buttonName == "Home")
        {
            Application.LoadLevel(0);
        }
    }

    
}
