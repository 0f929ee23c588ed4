/*
 * Plain stand-ins for outside services that cannot be had here: the ad SDK, the app store's
 * billing and the rate-me plug-in. No ad is shown and no purchase is made: every ad request is
 * answered unwatched and every purchase unpaid, and each request is recorded for callers to read.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZallalinSDK
{
	public static ZallalinSDK current = new ZallalinSDK();
	public List<RewardWatchAdButton> requests = new List<RewardWatchAdButton>();
	public static ZallalinSDK Instance()
	{
		return current;
	}
	// The ad is not watched, so the button's finish action is not run.
	public virtual void WatchRewardUnityVideoAd(RewardWatchAdButton button)
	{
		requests.Add(button);
		Debug.Log("ad not watched");
	}
}

public class IAPStore
{
	public static IAPStore Instance = new IAPStore();
	public List<string> requests = new List<string>();
	// Answers whether the product was paid for: never, here.
	public virtual bool Buy(string productKey)
	{
		requests.Add(productKey);
		return false;
	}
}

namespace VascoGames.Common
{
	public class Singleton<T> where T : new()
	{
		public static readonly T Instance = new T();
	}
}

namespace VascoGames.Rateme
{
	public class RatemeHandler
	{
		public int pageRequests; // how often the store page was asked for
		public void ShowGamePage()
		{
			pageRequests++;
		}
	}
}
