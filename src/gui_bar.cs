using UnityEngine;
/// <summary>
/// gui_bar abstracts a very common idea
/// the <c>gui_bar</c> has a <paramref name="mName"/>
/// a <paramref name="mTexture"/>, used by Unity's <c>GUI.Draw</c>
/// means for managing screen size changes
/// </summary>
/// <remarks>
/// it is similar to gui_item with the exception of how it is scaled
/// </remarks>
public class gui_bar {
	protected string mName=string.Empty;
	public Texture2D mTexture0;
	public Texture2D mTexture1;
	public Texture2D mTexture2;
	public Texture2D mTexture3;
	public Texture2D mTexture4;
	public Texture2D mTexture5;
	public Rect     mRect;
	public gui_bar(){}
	public gui_bar(Texture2D text0,Texture2D text1,Texture2D text2,Texture2D text3,Texture2D text4,Texture2D text5,Rect rec,string name){		
		mName=name;		
		mTexture0=text0;
		mTexture1=text1;
		mTexture2=text2;
		mTexture3=text3;
		mTexture4=text4;
		mTexture5=text5;
		mRect=rec;
		CommonMethods.scaleRect(ref mRect);
	}
	/// <summary>
	/// method draws the gui_bar at the screen resolution
	/// </summary>
	public void DrawTexture(int val){
		// Only values 0 to 5 draw; any other value draws nothing.
		switch(val){
		case 0:
			GUI.DrawTexture(mRect,mTexture0);
			break;
		case 1:
			GUI.DrawTexture(mRect,mTexture1);
			break;
		case 2:
			GUI.DrawTexture(mRect,mTexture2);
			break;
		case 3:
			GUI.DrawTexture(mRect,mTexture3);
			break;
		case 4:
			GUI.DrawTexture(mRect,mTexture4);
			break;
		case 5:
			GUI.DrawTexture(mRect,mTexture5);
			break;
		}
	}
}
