// Stand-in for com.apperhand.unity.wrapper.StartAppWrapper, the StartApp ad SDK's Unity wrapper:
// an ad service that is not rebuilt here. It records the activity it was initialised for and
// shows no ads.
using System;

namespace com.apperhand.unity.wrapper
{
	public class StartAppWrapper
	{
		public static object initialisedFor;
		readonly object activity;

		public StartAppWrapper(object activity) => this.activity = activity;

		public void initSDK()
		{
			initialisedFor = activity;
			Console.WriteLine("StartApp SDK initialised for the current activity (no ads are shown)");
		}
	}
}
