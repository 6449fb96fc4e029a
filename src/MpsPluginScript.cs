/*
 * Calls Java classes on Android through Unity's AndroidJavaClass and AndroidJavaObject bridge,
 * taking plain or JSON-text arguments from MpsPluginInterface. The setup methods call static
 * setters on a base-info class. The page methods build a JSON object with a TargetPage value and
 * pass it, together with the current activity, to a static OpenActivityUnity method. MPSInstall
 * and MPSDataSend post their Java calls to the Android UI thread with runOnUiThread. Every method
 * looks up its Java classes again on each call and keeps no reference between calls.
 */
using UnityEngine;

public class MpsPluginScript {
	
	//로그인 유무
	public static string LOGIN_YN = "N";
	
	public static void MPSQueueStart()
	{
		// A new AndroidJavaClass handle is built on each call before the static start method is
		// invoked.
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.WELNERIOApiExcute");
		jc.CallStatic("WELNERIOApiExcuteStart");
	}
	
	//세팅
	public static void SetGameShortName(string pPrameters)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.MPSBaseInfo");
		jc.CallStatic("SetGameShortName", pPrameters);
	}
	
	public static void SetGameCode(string pPrameters)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.MPSBaseInfo");
		jc.CallStatic("SetGameCode", pPrameters);
	}
	
	public static void SetGamePlayMode(int pPrameters)
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.MPSBaseInfo");
		jc.CallStatic("SetGamePlayMode", pPrameters);
	}
	
	/// <summary>
	/// MPS INSTALL
	/// </summary>
	public static void MPSInstall(){
	   
	    // The application context and the activity both come from UnityPlayer.currentActivity, and
	    // the activity is used here only to reach runOnUiThread.
	    AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject context =  cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity").Call<AndroidJavaObject>("getApplicationContext");
		AndroidJavaObject unity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaObject deployGate =  new AndroidJavaObject("com.sylelin.jp.mpssdk.MPSAppInstall", context);
		
		// runOnUiThread queues the lambda, so MPSAppInstallExec runs later on the Android UI
		// thread while this method returns at once; the lambda captures the Java object and the
		// context built above.
		unity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
			deployGate.Call("MPSAppInstallExec", context);
		}));
	}

	public static void MPSSetToken()
	{
		AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaObject context = unity.Call<AndroidJavaObject>("getApplicationContext");
        AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.WELNERIOApiExcute");
        // The Java static method receives the application context rather than the activity.
        jc.CallStatic("NCJGCMDeviceRegisterStart", context);
	}
	

	public static void MPSChapter(string paramJsonObject)
	{
		// The payload is logged before the Java call, so it shows in the log even if that call
		// fails.
		Debug.Log("MPSChapter="+paramJsonObject);
		
		AndroidJavaClass cls_Unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unity = cls_Unity.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.WELNERIOInGameNavi");
		// This runs on the calling thread, not through runOnUiThread, and hands over the activity
		// object along with the JSON text.
		jc.CallStatic("OpenActivityUnity", unity, paramJsonObject);
	}
	
	public static void MPSCommunity(string pCusID, string pNickName, int pCusRank, string pChracterID, string pChapterID)
	{
		JSONObject paramObect = new JSONObject();
		
		// TargetPage is the only value that tells apart the four calls to this same Java class and
		// method: Community here, then HELP, EventClick and EventAuto below.
		paramObect.AddField("TargetPage", "Community");
		paramObect.AddField(System.Enum.GetName(typeof(MPSProperty.Community), MPSProperty.Community.CustomerID), pCusID);
		paramObect.AddField(System.Enum.GetName(typeof(MPSProperty.Community), MPSProperty.Community.CustomerName), pNickName);
		paramObect.AddField(System.Enum.GetName(typeof(MPSProperty.Community), MPSProperty.Community.CustomerRank), pCusRank);
		paramObect.AddField(System.Enum.GetName(typeof(MPSProperty.Community), MPSProperty.Community.CharacterID), pChracterID);
		paramObect.AddField(System.Enum.GetName(typeof(MPSProperty.Community), MPSProperty.Community.ChapterID), pChapterID);

		string paramJsonObject = paramObect.ToString();
		
		Debug.Log("MPSCommunity="+paramJsonObject);
		
		AndroidJavaClass cls_Unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unity = cls_Unity.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.WELNERIOWebCommunity");
		jc.CallStatic("OpenActivityUnity", unity, paramJsonObject);	
	}
	
	public static void MPSCSPage(string pNickName)
	{
		JSONObject paramObect = new JSONObject();
		
		paramObect.AddField("TargetPage", "HELP");
		// Only CustomerName is sent with HELP, and it reuses the key from the Community enum.
		paramObect.AddField(System.Enum.GetName(typeof(MPSProperty.Community), MPSProperty.Community.CustomerName), pNickName);

		string paramJsonObject = paramObect.ToString();
		
		Debug.Log("MPSCSPage="+paramJsonObject);
		
		AndroidJavaClass cls_Unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unity = cls_Unity.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.WELNERIOWebCommunity");
		jc.CallStatic("OpenActivityUnity", unity, paramJsonObject);	
	}
	
	public static void MPSEventPageClick()
	{
		JSONObject paramObect = new JSONObject();
		
		paramObect.AddField("TargetPage", "EventClick");
		
		string paramJsonObject = paramObect.ToString();
		
		AndroidJavaClass cls_Unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unity = cls_Unity.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.WELNERIOWebCommunity");
		jc.CallStatic("OpenActivityUnity", unity, paramJsonObject);	
	}

	public static void MPSEventPageAuto()
	{
		JSONObject paramObect = new JSONObject();
		
		paramObect.AddField("TargetPage", "EventAuto");
		
		string paramJsonObject = paramObect.ToString();
		
		AndroidJavaClass cls_Unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject unity = cls_Unity.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass jc = new AndroidJavaClass("com.sylelin.jp.mpssdk.WELNERIOWebCommunity");
		jc.CallStatic("OpenActivityUnity", unity, paramJsonObject);	
	}
	
	public static void MPSDataSend(string pCallFunction, string pPrameters)
	{
		AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// The context and the activity are read before the lambda is queued, and the lambda
		// captures both for use on the UI thread.
		AndroidJavaObject context =  cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity").Call<AndroidJavaObject>("getApplicationContext");
		AndroidJavaObject unity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		
		AndroidJavaClass deployGate =  new AndroidJavaClass("com.sylelin.jp.mpssdk.MPSDataSend");
		
		unity.Call("runOnUiThread", new AndroidJavaRunnable(() => {
			// pCallFunction is the name of the Java static method; MPSAppStart and
			// MPSCustomerCreate receive the application context before the JSON text, every other
			// name gets the JSON text alone, and a new method that takes a context must be added
			// to this check.
			if (pCallFunction.Equals("MPSAppStart") || pCallFunction.Equals("MPSCustomerCreate")) {
				deployGate.CallStatic(pCallFunction, context, pPrameters);
			} else {
				deployGate.CallStatic(pCallFunction, pPrameters);	
			}
		}));
	}
}
