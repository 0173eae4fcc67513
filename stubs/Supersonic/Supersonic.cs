// Supersonic rewarded video (an ad service): a plain stand-in. The host sets whether a video is
// available (it is by default); a shown video ends at once and raises the rewarded event.
using System;
using UnityEngine;

namespace Supersonic
{
	public static class Agent
	{
		public static bool rewardedVideoAvailable = true;

		public static event Action onRewardedVideoAdRewardedEvent;

		public static bool isRewardedVideoAvailable() => rewardedVideoAvailable;

		public static void showRewardedVideo()
		{
			Engine.Effect("Supersonic.Agent.showRewardedVideo");
			onRewardedVideoAdRewardedEvent?.Invoke();
		}
	}
}
