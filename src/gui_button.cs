using UnityEngine;
using UnityEngine.Advertisements;
/// <summary>
/// gui_button abstracts a very common idea
/// the <c>gui_button</c> has a <paramref name="mName"/>
/// a <paramref name="mTexture"/> when the button is not
/// pressed and a different <paramref name="mTexturePressed"/>
/// when the button is pressed. It uses Unity Events and 
/// can be used on both Desktop and Touch Devies
/// </summary>
/// <remarks>
/// the class include an <typeparamref name="ButtonClickEventListner"/> 
/// interface
/// </remarks>
public class gui_button {
		
	public Texture2D mTexture;
	public Texture2D mTexturePressed;
	public bool isPressed;	
	public bool isDisabled=false;
	protected string mName=string.Empty;
	public Rect mRect;
	protected bool isClickable=false;
	protected bool mIsmouseDown=false;	
	protected ButtonClickEventListner mListener;
	public gui_button(){}
	/// <summary>
	/// constructor takes a <c>Texture2D</c> when the button is not pressed
	/// takes a <c>Rect</c> identifying the screen space occupied by the button
	/// takes a <c>string</c> which will be the button name unqiue button id
	/// takes an <c>ButtonClickEventListner as <paramref name="listner"/></c>
	/// takes a <c>bool as <paramref name="clickable"/></c>
	/// </summary>
	public gui_button(Texture2D text,Texture2D textPress,Rect rec,string name, ButtonClickEventListner listner,bool clickable){
		isClickable=clickable;
		mName=name;
		mListener=listner;
		mTexture=text;
		mTexturePressed=textPress;		
		mRect=rec;
		
		isPressed=false;
		isDisabled=false;
		CommonMethods.scaleRect(ref mRect);
	}
	/// <summary>
	/// constructor takes a <c>Texture2D</c> when the button is not pressed
	/// takes a <c>Rect</c> identifying the screen space occupied by the button
	/// takes a <c>string</c> which will be the button name unqiue button id
	/// </summary>
	public gui_button(Texture2D text,Rect rec,string name){
		isClickable=false;
		mName=name;
		mTexture=text;		
		mRect=rec;
		
		isPressed=false;
		isDisabled=false;
		CommonMethods.scaleRect(ref mRect);
	}
	/// <summary>
	/// In the locked form the textures are swapped, so isPressed=true shows text and false shows
	/// textLocked.
	/// </summary>
	public gui_button(Texture2D text,Texture2D textLocked,Rect rec,string name, bool isLocked){
		isClickable=false;
		mName = name;
		mTexture=textLocked;
		mTexturePressed=text;		
		mRect=rec;
		
		isPressed=isLocked;
		isDisabled=false;
		CommonMethods.scaleRect(ref mRect);
	}
	/// <summary>
	/// the <c>DrawTexture</c> method draws the current button
	/// and depending on the state of the button this method
	/// determines which <c>Texture2D</c> should be used
	/// in the case the <typeparamref name="isDisabled"/>
	/// property is <c>true</c> then no button will nbe drawn
	/// </summary>
	public void DrawTexture(){
		if (!isDisabled) {
			GUI.DrawTexture(mRect,isPressed?mTexturePressed:mTexture);
		}
	}
	/// <summary>
	/// this method does the checking of the button state
	/// based on touches
	/// use of the returned touch coordinates to determine
	/// which button should be check for mouse down and/or mouse up
	/// if the button is in a mouse down state.
	/// </summary>
	public virtual void checkInputTouches(){
		if(!isClickable)return;
		
		if (isDisabled)
			return;
		
		for (int i= 0; i < Input.touchCount; i++)
		{
			// A held touch counts as down on every frame, so the button stays pressed while a
			// finger rests on it.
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
	/// <summary>
	/// Raises the down event and checks if the buttonn is clicked
	/// the clicking is governed with the checkItemMouseDown function
	/// </summary>
	protected virtual void OnDown (Vector3 pos)
	{
		checkItemMouseDown(this, pos);
	}
	/// <summary>
	/// Raises the up event and checks to see if the button has been clicked
	/// the clicking is governed with the checkItemMouseUp function
	/// the desired button is entered as an <typeparamref name="ButtonClickEventListner"/>
	/// which gets named with a string that was passed in during object creation
	/// </summary>
	protected virtual  void OnUp (Vector3 pos)
	{
		{		
			// A click needs a press inside the rect followed by a release inside it; a release
			// outside leaves isPressed set.
			if (checkItemMouseUp(this, pos))
			{					
				if(mListener!=null)
					mListener.onClick(mName);	
			}	
		}
	}
	/// <summary>
	/// Raises the move event (not implemented)
	/// </summary>
	protected void OnMove (Vector3 pos)
	{
		
	}
	/// <summary>
	/// Checks the item mouse up event and 
	/// used shared logic between Mouse Down and 
	/// mouse up
	/// </summary>
	protected void checkItemMouseDown(gui_button item, Vector3 pos)
	{
		if (item.mRect.Contains(pos))
		{
			item.isPressed=true;
		}
	}
	/// <summary>
	/// Checks the item mouse up event and 
	/// used shared logic between Mouse Up and 
	/// mouse Up. returns <c>true</c> when the 
	/// button is in the Pressed State and the
	/// mouse position is within the button rectangle
	/// </summary>
	protected bool checkItemMouseUp(gui_button item, Vector3 pos)
	{
		// Clears the pressed state only on a successful click.
		if (item.isPressed == true && item.mRect.Contains(pos))
		{
			item.isPressed = false;
			return true;
		}
		return false;
	}
	/// <summary>
	/// interface <typeparamref name="ButtonClickEventListner"/>
	/// contains an onClick method which takes a string argument
	/// that string argument is the name of the object initiated  
	/// via constructor
	/// </summary>
	public interface ButtonClickEventListner{
	 	void onClick(string buttonName);
	}
}
