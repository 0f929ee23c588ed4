/*
 * Drives an unlock panel for a car that offers either a money buy plus a watch-ad option, or a
 * money buy plus a real-money purchase. Each setter stores the buy callback, fills the price text
 * and switches the two named button tween groups, so one of SetMoneyButton or SetRealMoneyButton
 * must run before BuyItem is called. HideButton hides both groups together.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class NewUnlockItem : MonoBehaviour
{
	public Action buyAction; //the action for buy a car
	public Text MoneyText;
	public RewardWatchAdButton watchbutton; //watch video button
	public RealMoneyBuyButton realmoneybutton; //the real money button

	public string UIAnimationName = "ItemUnlock";//first watch then buy,animation controler
	public string RealUIAnimationName = "SceneRealBuy"; //the real money animation controler
	/// <summary>
	/// buy car item
	/// </summary>
	public void BuyItem(){
		// Throws if buyAction is still null, which is the case until one of the setters has run.
		buyAction ();
	}
	/// <summary>
	/// Sets the button.
	/// </summary>
	/// <param name="money">Money.</param>
	/// <param name="buyevent">Buyevent.</param>
	/// <param name="watchevent">Watchevent.</param>
	public void SetMoneyButton(string money ,Action buyevent,Action watchevent){
		MoneyText.text = money;  // show the money text
		buyAction = buyevent;  // set value
		// Pressing the watch button is routed to OnWatchVideo; the caller's watch callback is
		// stored separately as the finish action.
		watchbutton.availableActionButton = OnWatchVideo;  // init watch video action
		watchbutton.finishWatchAdAction = watchevent; // when finsh watch do to action
		UITween.SetTweenTarget (UIAnimationName); // show animation
		// Hiding the real-money group leaves only the buy and watch buttons, even if a real-money
		// setup was shown before.
		UITween.HideTween (RealUIAnimationName); // hide real money buy button
	}
	/// <summary>
	/// Raises the watch video event.
	/// </summary>
	/// <param name="target">Target.</param>
	void OnWatchVideo(RewardWatchAdButton target){
		ZallalinSDK.Instance().WatchRewardUnityVideoAd (target); // do watch video action
	}
	/// <summary>
	/// Sets the real money button.
	/// </summary>
	/// <param name="money">Money.</param>
	/// <param name="key">Key.</param>
	/// <param name="realmoney">Realmoney.</param>
	/// <param name="buyevent">Buyevent.</param>
	/// <param name="realbuy">Realbuy.</param>
	public void SetRealMoneyButton(string money, string key, string realmoney ,Action buyevent,Action realbuy){
		MoneyText.text = money;  // show the text
		buyAction = buyevent;  // set action
		realmoneybutton.SetButtonInfo (realmoney, key, realbuy); // init real money button info
		UITween.SetTweenTarget (UIAnimationName); //two button show
		UITween.SetTweenTarget (RealUIAnimationName);
	}
	/// <summary>
	/// Hides the button.
	/// </summary>
	public void HideButton(){
		UITween.SetTweenHide (UIAnimationName); // hide two buttons
		UITween.SetTweenHide (RealUIAnimationName);
	}
}
