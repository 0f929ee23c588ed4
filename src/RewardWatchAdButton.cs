/*
 * A watch-an-ad-for-a-reward button: pressing it hands the button to availableActionButton, and
 * the ad service calls FinishWatchAd once the ad was watched to the end.
 */
using UnityEngine;
using System;

public class RewardWatchAdButton : MonoBehaviour
{
	public Action<RewardWatchAdButton> availableActionButton; // runs on a press
	public Action finishWatchAdAction; // runs when the ad was watched

	public void OnClick ()
	{
		if (availableActionButton != null) {
			availableActionButton (this);
		}
	}
	public void FinishWatchAd ()
	{
		if (finishWatchAdAction != null) {
			finishWatchAdAction ();
		}
	}
}
