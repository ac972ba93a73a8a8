using UnityEngine;

/// <summary>
/// The home screen's call of the reward video: the activity shows the ad and answers the Engine
/// object (onAdcolonyAdOpened, then onRewardRecieved), which raises gamelogic_engine.ShowReward.
/// </summary>
public class AdCoVideoAdCalling : MonoBehaviour
{
	public void onVideoAddCalling()
	{
		gamelogic_engine.showRewardAd();
	}
}
