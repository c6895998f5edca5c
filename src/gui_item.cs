/*
 * Holds a rect and two textures for a pressable GUI item, and scales the rect to the screen when
 * the item is built.
 */
using UnityEngine;
public class gui_item {
	public Rect mRect;
	public Texture2D mTexture;
	public Texture2D mTexturePressed;
	public bool isPressed;
	public gui_item(Texture2D text,Texture2D textPress,Rect rec){
		mTexture=text;
		mTexturePressed=textPress;
	
		mRect=rec;
		isPressed=false;
		CommonMethods.scaleRect(ref mRect);
	}
	public gui_item(Texture2D text,Texture2D textPress,Rect rec,bool largeScreenDimens){
		mTexture=text;
		mTexturePressed=textPress;
		
		mRect=rec;
		isPressed=false;
		CommonMethods.scaleRect(ref mRect,largeScreenDimens);
	}
	public void setRect(Rect r){
		mRect.width=r.width;
		mRect.height=r.height;
		mRect.x=r.x;
		mRect.y=r.y;
		// Always rescales with the 800-high reference, whichever constructor built the item, so a
		// rect set here can land lower than the same rect passed to the first constructor.
		CommonMethods.scaleRect(ref mRect,true);
	}
}
