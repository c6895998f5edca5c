/*
 * Turns named button and joystick events into flags and a move vector on an InputControl
 * component, and sends the Pause request to the GUI receiver. Press events set the flags,
 * ButtonDown sets Jump's hold flag, and ButtonUp clears them.
 */
using UnityEngine;

public class InputManager : MonoBehaviour
{
    public InputControl InputComponent;
    public GameObject fpsCharacter;

    public GameObject receverObj;

    void Start ()
    {
        
	}

    void Update ()
    {
        
	}

    void On_ButtonPress(string buttonName)
    {
        if (buttonName == "Fire")
        {
            // Fire stays held from its press until its ButtonUp clears it, so continuous fire
            // follows how long the button is held.
            InputComponent.fireHold = true;
        }

        if (buttonName == "Jump")
            InputComponent.jumpPress = true;

        if (buttonName == "Reload")
            InputComponent.reloadPress = true;
        // use
        if (buttonName == "Pick")
            InputComponent.useHold = true;

        if (buttonName == "WeaponNext")
            InputComponent.selectNextPress = true;

        if (buttonName == "WeaponPrev")
            InputComponent.selectPrevPress = true;
    }

    void On_ButtonDown(string buttonName)
    {
        if (buttonName == "Jump")            
            InputComponent.jumpHold = true;
    }

    void On_ButtonUp(string buttonName)
    {
        if (buttonName == "Fire")
        {           

            InputComponent.fireHold = false;
        }       
            

        // jump
        if (buttonName == "Jump")
        {
            InputComponent.jumpHold = false;
            InputComponent.jumpPress = false;
        }
        // zoom
        if (buttonName == "Aim")
            InputComponent.zoomHold = !InputComponent.zoomHold;

        if (buttonName == "WeaponNext")
            InputComponent.selectNextPress = false;

        if (buttonName == "WeaponPrev")
            InputComponent.selectPrevPress = false;

        if (buttonName == "Reload")
            InputComponent.reloadPress = false;
        // use
        if (buttonName == "Pick")
            InputComponent.useHold = false;

        if (buttonName == "Pause")
        {
            // Goes to receverObj and its children, where GUIManager.GameState switches to the
            // pause panel; DontRequireReceiver avoids an error if nothing answers.
            receverObj.BroadcastMessage("GameState", GUIManager.GameStates.PAUSE, SendMessageOptions.DontRequireReceiver);
        }

    }

    /// <summary>
    /// All three joystick events copy the axis, so moveInput keeps whatever the last event
    /// reported, including the value sent when the move ends.
    /// </summary>
    void On_JoystickMoveEnd(MovingJoystick move)
    {
        InputComponent.moveInput = move.joystickAxis;
    }


    void On_JoystickMove(MovingJoystick move)
    {
        InputComponent.moveInput = move.joystickAxis;
    }

    void On_JoystickMoveStart(MovingJoystick move)
    {       
        InputComponent.moveInput = move.joystickAxis;
    }
}
