/*
 * A real-money buy button: it shows the price, and a press asks the store to buy the product and
 * runs the buy action only when the store answers that it was paid.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class RealMoneyBuyButton : MonoBehaviour
{
	public Text priceText;
	string productKey;
	Action realBuyAction;

	public void SetButtonInfo (string price, string key, Action buyevent)
	{
		if (priceText) {
			priceText.text = price;
		}
		productKey = key;
		realBuyAction = buyevent;
	}
	public void OnClick ()
	{
		if (IAPStore.Instance.Buy (productKey)) {
			realBuyAction ();
		}
	}
}
