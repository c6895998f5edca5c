/*
 * Decides which UI panel is active from a static game state. Other objects change that state by
 * broadcasting a "GameState" message to this object. Each frame, Update compares the state with
 * the screen it last showed; on a mismatch it deactivates the old panel and activates the new one.
 * RESTART and HOME instead reload a scene, and Start resets timeScale and enters PLAYING.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    public enum GameStates
    {
        LOADING,
        PLAYING,
        PAUSE,
        FAILED,
        COMPLETE,
        HOME,
        RESTART
    }
    public enum GameScreens
    {
        LOADING_SCREEN,
        PLAY_SCREEN,
        PAUSE_SCREEN,
        FAILED_SCREEN,
        COMPLETE_SCREEN
    }

    /// <summary>
    /// Starts as LOADING_SCREEN, the first enum value, so the first change to PLAYING deactivates
    /// the loading panel before it activates the play panel.
    /// </summary>
    private GameScreens GAMESCREEN;

    /// <summary>
    /// Static, so senders need no reference to this component; each new GUIManager's Start
    /// overwrites it with PLAYING.
    /// </summary>
    public static GameStates GAMESTATE = GameStates.LOADING;

    //UI Scrren///////////
    public GameObject LOADING_SCREEN;
    public GameObject PLAY_SCREEN;
    public GameObject PAUSE_SCREEN;
    public GameObject FAILED_SCREEN;
    public GameObject COMPLETE_SCREEN;
    //////////////////////

	void Start ()
	{
        // The screens that freeze the game load levels with timeScale at 0; each new round runs again.
        Time.timeScale = 1;
        GameState(GameStates.PLAYING);   
	}

    void Update ()
    {
        // Each screen case acts only when the shown screen differs, so panels are toggled once per
        // state change rather than every frame.
        switch (GAMESTATE)
        {
            case GameStates.LOADING:
                if (GAMESCREEN != GameScreens.LOADING_SCREEN)
                {
                    DisableScreen(GAMESCREEN);
                    GAMESCREEN = GameScreens.LOADING_SCREEN;
                    EnableScreen(GAMESCREEN);
                }
            break;
            case GameStates.PLAYING:
                if (GAMESCREEN != GameScreens.PLAY_SCREEN)
                {
                    DisableScreen(GAMESCREEN);
                    GAMESCREEN = GameScreens.PLAY_SCREEN;
                    EnableScreen(GAMESCREEN);
                }
            break;
            case GameStates.PAUSE:
                if (GAMESCREEN != GameScreens.PAUSE_SCREEN)
                {
                    DisableScreen(GAMESCREEN);
                    GAMESCREEN = GameScreens.PAUSE_SCREEN;
                    EnableScreen(GAMESCREEN);
                }
            break;
            case GameStates.FAILED:
                if (GAMESCREEN != GameScreens.FAILED_SCREEN)
                {
                    DisableScreen(GAMESCREEN);
                    GAMESCREEN = GameScreens.FAILED_SCREEN;
                    EnableScreen(GAMESCREEN);
                }
            break;
            case GameStates.COMPLETE:
                if (GAMESCREEN != GameScreens.COMPLETE_SCREEN)
                {
                    DisableScreen(GAMESCREEN);
                    GAMESCREEN = GameScreens.COMPLETE_SCREEN;
                    EnableScreen(GAMESCREEN);
                }
            break;
            // RESTART and HOME have no panel of their own and call LoadLevel on every Update while
            // they stay set; GUIManager.Start in the loaded scene sets the state back to PLAYING.
            case GameStates.RESTART:
                Application.LoadLevel(Application.loadedLevel);
                GAMESCREEN = GameScreens.LOADING_SCREEN;                
            break;
            case GameStates.HOME:
                GAMESCREEN = GameScreens.LOADING_SCREEN;
                Application.LoadLevel(0);
                break;

        }
	}

    /// <summary>
    /// EnableScreen and DisableScreen mirror each other; a new screen needs a case in both, plus a
    /// state case in Update.
    /// </summary>
    void EnableScreen(GameScreens screen)
    {
        switch (screen)
        {
            case GameScreens.LOADING_SCREEN:
                LOADING_SCREEN.SetActive(true);
                break;
            case GameScreens.PLAY_SCREEN:
                PLAY_SCREEN.SetActive(true);
                break;
            case GameScreens.PAUSE_SCREEN:
                PAUSE_SCREEN.SetActive(true);
                break;
            case GameScreens.FAILED_SCREEN:
                FAILED_SCREEN.SetActive(true);
                break;
            case GameScreens.COMPLETE_SCREEN:
                COMPLETE_SCREEN.SetActive(true);
                break;
        }
    }
    void DisableScreen(GameScreens screen)
    {
        switch (screen)
        {
            case GameScreens.LOADING_SCREEN:
                LOADING_SCREEN.SetActive(false);
                break;
            case GameScreens.PLAY_SCREEN:
                PLAY_SCREEN.SetActive(false);
                break;
            case GameScreens.PAUSE_SCREEN:
                PAUSE_SCREEN.SetActive(false);
                break;
            case GameScreens.FAILED_SCREEN:
                FAILED_SCREEN.SetActive(false);
                break;
            case GameScreens.COMPLETE_SCREEN:
                COMPLETE_SCREEN.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Though private, it can still be reached by BroadcastMessage, which looks methods up by name;
    /// InputManager, LoadingScreen and PauseScreen switch states this way.
    /// </summary>
    void GameState(GameStates state)
    {
        GAMESTATE = state;
        Debug.Log(GAMESTATE);
    }
}
