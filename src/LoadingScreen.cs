/*
 * Draws a full-screen loading image, and each time it is enabled broadcasts PLAYING to the
 * receiver after one second so GUIManager swaps in the play panel.
 */
using UnityEngine;
using System.Collections;

public class LoadingScreen : MonoBehaviour
{
    public GameObject receverObj;
    public Texture2D txbackground;

    void Start()
    {

    }

    void OnEnable()
    {
        StartCoroutine("finish");
    }

    void Update()
    {



    }

    void OnGUI()
    {
        if (txbackground)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), txbackground);
        }

        
    }
    System.Collections.IEnumerator finish()
    {
        // WaitForSeconds counts scaled time, so this wait does not finish while timeScale is 0.
        yield return new WaitForSeconds(1);
        receverObj.BroadcastMessage("GameState", GUIManager.GameStates.PLAYING,SendMessageOptions.DontRequireReceiver);
    }

}
