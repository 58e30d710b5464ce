// Stand-in for com.unity3d.player.UnityPlayer, Unity's Android player: there is no Android
// here, so its current activity is a plain object that stands for the game's activity.
namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static readonly object currentActivity = new object();
	}
}
