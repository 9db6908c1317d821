/*
 * Classifies the device lazily on the first query: init disables multi-touch, records the screen
 * scale against a 480x800 reference, and sets the small-phone and good-phone flags.
 */
using UnityEngine;

public class GlobalDefine
{
	public const float STANDARD_SCREEN_WIDTH = 480f;
	public const float STANDARD_SCREEN_HEIGHT = 800f; 
	
	public static Vector2 screenScale;
	
	public static bool IsSmallPhone ()
	{
		if (!isInit)
		{
			init ();
		}
		
		return smallPhone;
	}
	
	public static bool IsGoodPhone ()
	{
		if (!isInit)
		{
			init ();
		}
		
		return goodPhone;
	}
	
	private static bool goodPhone = false;
	
	private static bool smallPhone = true;
	
	private static bool isInit = false;
	
	public  static void init ()
	{
		if (isInit)
		{
			return;
		}
		
		Input.multiTouchEnabled = false; 
		
		isInit = true;
		
		// For example, 720x1280 gives a scale of (1.5, 1.6); the field stays zero until init runs.
		screenScale.x = Screen.width / STANDARD_SCREEN_WIDTH;
		screenScale.y = Screen.height / STANDARD_SCREEN_HEIGHT;

		if (Screen.height < 500 || Screen.width < 330)
		{
			smallPhone = true;
		}
		else 
		{
			smallPhone = false;
		}
		
		string model = Platform.GetPhoneModel ();
		
		Debug.Log(" tag ========model"+model);
		
		if (model != null) 
		{
			// Only these three models, when reported, count as not good; a null model counts as
			// good.
			if ( model.Equals("SCH-I535") || model.Equals("MT25i") || model.Equals("GT-P3110") ) 
			{ 
				goodPhone = false;
			}
			else 
			{ 
				goodPhone = true; 
			}
		}
		else 
		{ 
			goodPhone = true; 
		}
		
	}
}
