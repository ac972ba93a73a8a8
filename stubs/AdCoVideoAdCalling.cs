// Stand-in for the ad video (AdColony reward video) that home_script starts with onVideoAddCalling.
// No video is shown. Only when a host has said the video is watched (videoWatched) does it report
// the reward as the ad SDK does: onRewardRecieved("1") sent to the Engine object, which sets
// gamelogic_engine.is_RewardRecieved and raises gamelogic_engine.ShowReward.
using UnityEngine;

public class AdCoVideoAdCalling : MonoBehaviour
{
	/// <summary>Host flag: the next video is watched to the end. Used up by one call.</summary>
	public static bool videoWatched;

	/// <summary>Host record: how many videos were asked for.</summary>
	public static int calls;

	/// <summary>Host call: no video watched, none asked for.</summary>
	public static void Reset() { videoWatched = false; calls = 0; }

	public void onVideoAddCalling()
	{
		calls++;
		if (!videoWatched) return;
		videoWatched = false;
		GameObject.Find("Engine").SendMessage("onRewardRecieved", "1");
	}
}
