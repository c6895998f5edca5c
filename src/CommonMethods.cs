using UnityEngine;

/// <summary>
/// Converts layout designed at 1280-pixel width into screen pixels.
/// </summary>
public static class CommonMethods {
	public static Vector3 ConvertToMousePoints(Vector3 pos)
	{
		// Touch positions have their origin at the bottom; GUI rects have it at the top.
		pos.y = Screen.height - pos.y;
		return pos;
	}	
	public static void scaleRect(ref Rect outRect){
		float x= scalePixelUnit(outRect.x,true);
		float w= scalePixelUnit(outRect.width,true);
		float h= scalePixelUnit(outRect.height,false);
		float y= scalePixelUnit(outRect.y,false);		
		outRect.x=x;
		outRect.width=w;
		outRect.height=h;
		outRect.y=y;
	}
	private static float scalePixelUnit(float i, bool isX){
		// Reference 1280x720. Example: x=640 on a 1920-wide screen becomes 960.
		float sc=isX?i *Screen.width / 1280f:i *Screen.height / 720f;
		return sc;
	}
	public static void scaleRect(ref Rect outRect,bool largeScreenDimens){
		float x= scalePixelUnit(outRect.x,true,largeScreenDimens);
		float w= scalePixelUnit(outRect.width,true,largeScreenDimens);
		float h= scalePixelUnit(outRect.height,false,largeScreenDimens);
		float y= scalePixelUnit(outRect.y,false,largeScreenDimens);		
		outRect.x=x;
		outRect.width=w;
		outRect.height=h;
		outRect.y=y;
	}
	/// <summary>
	/// Same as above but with a height reference of 800; the third flag does not affect the result.
	/// </summary>
	private static float scalePixelUnit(float i, bool isX, bool isY){
		float sc=isX?i *Screen.width / 1280f:i *Screen.height / 800f;
		return sc;
	}	
}
