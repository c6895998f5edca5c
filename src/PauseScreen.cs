/*
 * Shows the pause panel: enabling it freezes time and shows ads, and disabling it hides the
 * banner. Resume or Escape broadcasts PLAYING and restores timeScale, Restart reloads the scene,
 * and Home loads scene 0.
 */
using UnityEngine;

public class PauseScreen : MonoBehaviour
{
    public GameObject receverObj;
    public Texture2D txbackground;

	void Start ()
    {
        
	}
    void OnEnable()
    {
        // Pauses gameplay; Resume and Escape set timeScale back to 1, and GUIManager.Start does so
        // when Restart or Home leads to a new round.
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
        // Update still runs while timeScale is 0, so Escape works during the pause.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // GUIManager's Update then swaps panels, which disables this object and hides the
            // banner; timeScale is restored here because GUIManager resets it only in Start.
            receverObj.BroadcastMessage("GameState", GUIManager.GameStates.PLAYING, SendMessageOptions.DontRequireReceiver);

            Time.timeScale = 1;
        }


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
        if (buttonName == "Resume")
        {
            receverObj.BroadcastMessage("GameState", GUIManager.GameStates.PLAYING, SendMessageOptions.DontRequireReceiver);
            Time.timeScale = 1;
        }

        if (buttonName == "Restart")
        {
            Application.LoadLevel(Application.loadedLevel);
        }

        if (buttonName == "Home")
        {
            Application.LoadLevel(0);
        }
    }

    
}
