/*
 * Switches the Android activity into sticky immersive full-screen mode. hideBar looks up the
 * current activity and its window's decor view, stores both, and applies the flags.
 * TurnImmersiveModeOn and the focus handler do nothing until that view is stored. After that,
 * every regain of focus reapplies the mode.
 */
using UnityEngine;
using System;

public class HideAndroidButtons : MonoBehaviour
{
	/// <summary>
	/// The three flags are ORed when applied: 0x1000 | 0x2 | 0x4 = 0x1006.
	/// </summary>
	const int SYSTEM_UI_FLAG_IMMERSIVE_STICKY = 0x00001000; // hide nav bar
	const int SYSTEM_UI_FLAG_HIDE_NAVIGATION = 0x00000002; // hide nav bar
	const int SYSTEM_UI_FLAG_FULLSCREEN = 0x00000004; // hide status bar



	private bool _hasSet=false;

	public bool IsHuaWei {  
		get{
			
	return SystemInfo.deviceModel.ToLower ().Contains ("huawei");
		}
	
	} 
	public void hideBar()
	{ 
		
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); 
		activity = jo;
		AndroidJavaObject window = jo.Call<AndroidJavaObject>("getWindow"); 
		decorView = window.Call<AndroidJavaObject>("getDecorView"); 
		TurnImmersiveModeOn ();
	}

	private void sdkCallBack(string str)
	{

		
		// Only the "hideBar" message acts, and only on devices SystemGlobalSetting flags. On those
		// it requests a full-screen resolution one pixel narrower than the current one.
		if (str == "hideBar") {

			
			if (SystemGlobalSetting.IsHuaWei) {
				
				int currentWidth = Screen.currentResolution.width;
				int currentHeight = Screen.currentResolution.height;
				Screen.SetResolution(currentWidth -1,currentHeight,true);
			}
			
		}
	}

	AndroidJavaObject decorView; 
	AndroidJavaObject activity;

	void OnApplicationFocus(bool focusStatus){
		if(decorView!=null && focusStatus) 
		{
			TurnImmersiveModeOn();
		}
	}

	public void TurnImmersiveModeOn()
	{
		if(decorView!=null) 
		{ 
			// A view may only be changed on the Android UI thread, not on the engine's.
			activity.Call("runOnUiThread", new AndroidJavaRunnable(() =>
				decorView.Call("setSystemUiVisibility", SYSTEM_UI_FLAG_FULLSCREEN | SYSTEM_UI_FLAG_HIDE_NAVIGATION|SYSTEM_UI_FLAG_IMMERSIVE_STICKY)));
			
			int currentWidth = Screen.currentResolution.width;
			int currentHeight = Screen.currentResolution.height;
			Screen.SetResolution(currentWidth,currentHeight,true);
		}
		
	} 

	void OnDestroy()
	{
		// Dispose is wrapped so a failure during shutdown does not escape OnDestroy.
		try 
		{
			if(decorView!=null)
			{
				decorView.Dispose();
			}

		} catch(Exception ) 
		{
			//We are probably exiting the app.
		} 
	}

}
