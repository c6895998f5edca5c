// Stand-ins for the first-person kit that the scripts drive: InputControl (the input flags),
// FPSPlayer (hit points and healing), CameraKick (the camera's link to the player), AI and
// AutoWayPoint (an enemy and its first waypoint). Only the members the scripts use.
using System;
using UnityEngine;

public class InputControl : MonoBehaviour
{
	public bool fireHold, jumpPress, jumpHold, reloadPress, useHold, selectNextPress, selectPrevPress, zoomHold;
	public Vector2 moveInput;
}

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100;
	public float maximumHitPoints = 100;

	public void HealPlayer(float healAmt) { hitPoints = Math.Min(hitPoints + healAmt, maximumHitPoints); }
}

public class CameraKick : MonoBehaviour
{
	public GameObject playerObj;
}

public class AI : MonoBehaviour
{
	public AutoWayPoint firstWayPoint;
}

public class AutoWayPoint : MonoBehaviour { }
