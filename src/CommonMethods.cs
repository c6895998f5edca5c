/*
 * Maps GUI rectangles laid out for a 1280-wide reference screen onto the real screen size. It also
 * flips touch coordinates into GUI space, whose y axis runs down from the top.
 */
using UnityEngine;

public static class CommonMethods {
	public static Vector3 ConvertToMousePoints(Vector3 pos)
	{
		// Touch positions count y up from the bottom, while GUI rects count it down from the top.
		pos.y = Screen.height - pos.y;
		return pos;
	}	
	public static void scaleRect(ref Rect outRect){
		outRect.x=scalePixelUnit(outRect.x,true);
		outRect.width=scalePixelUnit(outRect.width,true);
		outRect.height=scalePixelUnit(outRect.height,false);
		outRect.y=scalePixelUnit(outRect.y,false);
	}
	private static float scalePixelUnit(float pixels, bool isX){
		// Example: on a 1920x1080 screen, x 640 becomes 640*1920/1280 = 960 and y 360 becomes
		// 360*1080/720 = 540.
		return isX?pixels *Screen.width / 1280f:pixels *Screen.height / 720f;
	}
	public static void scaleRect(ref Rect outRect,bool largeScreenDimens){
		outRect.x=scalePixelUnit(outRect.x,true,largeScreenDimens);
		outRect.width=scalePixelUnit(outRect.width,true,largeScreenDimens);
		outRect.height=scalePixelUnit(outRect.height,false,largeScreenDimens);
		outRect.y=scalePixelUnit(outRect.y,false,largeScreenDimens);
	}
	private static float scalePixelUnit(float pixels, bool isX, bool largeScreenDimens){
		// Heights here use an 800-pixel reference, so y 750 on a 1080-high screen becomes 1012.5
		// rather than the 1125 the 720 variant gives.
		return isX?pixels *Screen.width / 1280f:pixels *Screen.height / 800f;
	}	
}
