/*
 * Polls the daily bonus state each frame and hides this Image only when the reward is already
 * taken and no ad can be watched.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckDailyHint : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(DailyBonusCtrl.isGetRewardBool() && !DailyBonusCtrl.isCanWatchADBool()){
			GetComponent<Image>().enabled = false;
		}
		else
		{
			GetComponent<Image>().enabled = true;
		}
	}
}
