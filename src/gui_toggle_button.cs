/*
 * Turns gui_button into a toggle: a touch that ends inside the rect flips isPressed and notifies a
 * listener of its own interface type, while touch-downs do nothing.
 */
using UnityEngine;

/// <summary>
/// my <c>gui_toggle_button</c>
/// surprisingly inherits from gui_button
/// </summary>
public class gui_toggle_button : gui_button {
	public ButtonClickEventListner1 mOnClick;
	/// <summary>
	/// Only the parameterless base constructor runs, so the base mListener stays null and clicks go
	/// through mOnClick instead.
	/// </summary>
	public gui_toggle_button(Texture2D text,Texture2D textPress,Rect rec,string name, ButtonClickEventListner1 listner,bool clickable){
		isClickable=clickable;
		mName=name;
		mOnClick=listner;
		mTexture=text;
		mTexturePressed=textPress;		
		mRect=rec;
		
		isPressed=false;
		CommonMethods.scaleRect(ref mRect);
	}
	/// <summary>
	/// Left empty so that a touch-down does not switch to the pressed texture; the state changes
	/// only on release.
	/// </summary>
	protected override void OnDown (Vector3 pos)
	{
	}
	protected override  void OnUp (Vector3 pos)
	{
		if(mRect.Contains(pos))
		{
			// Each touch that ends inside the rect flips the state, so two fingers lifting in the
			// same frame cancel each other out.
			isPressed=!isPressed;
			if(mOnClick!=null)
			{
				mOnClick.onClick(mName);
			}			
		}
	}
	public override void checkInputTouches()
	{
		// Unlike the base method, this one does not check isDisabled.
		if(!isClickable)return;
		
		for (int i= 0; i < Input.touchCount; i++)
		{
			if(Input.GetTouch(i).phase == TouchPhase.Began||Input.GetTouch(i).phase == TouchPhase.Stationary)
			{
				mIsmouseDown=true;				
				OnDown(CommonMethods.ConvertToMousePoints(Input.GetTouch(i).position));
			}else if(Input.GetTouch(i).phase == TouchPhase.Ended)
			{		
				mIsmouseDown=false;
				OnUp(CommonMethods.ConvertToMousePoints(Input.GetTouch(i).position));
			}
		}
	}
	public interface ButtonClickEventListner1{
		void onClick(string buttonName);
	}
}
