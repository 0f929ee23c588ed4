/*
 * Grants money and animates the reward texts. RewardMoney adds to the saved user money and pops a
 * "+amount" label. LevelRewardMultiply adds the level's earnings again to the extra and total
 * counters, then shrinks this object away.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DarkTonic.MasterAudio;
public class RewardMoneyScript : MonoBehaviour
{
	public Text showMoney; 
	public Text Extratext; 
	public TextChangeAnimation Oextrat;
	public TextChangeAnimation Oextrat2;
	public TextChangeAnimation Totaltext;// this obj ,win the game get money all change show up text
	// add the reward money ,darw money all change by one show up text
	public void RewardMoney (int num)
	{
		
		MasterAudio.PlaySound ("Buy");
		Main.Sington().GetUserData().money += num;
		if(showMoney){
			showMoney.text = "+"+num;
			showMoney.gameObject.SetActive(true);
			UITween[] all = showMoney.GetComponents<UITween>();
			for (int i = 0; i < all.Length; i++) {
				all[i].SetShow();
				DOVirtual.DelayedCall(0.1f,all[i].Show);
			}


		}
	}
	/// <summary>
	/// Levels the reward multiply.
	/// </summary>
	public void LevelRewardMultiply(){
		int num = CarParkGameRule.single.uiCtrl.nowGameGetMoney;
		// Example: with 200 earned and Oextrat showing 200, the counter counts up to 400 and the
		// user gains another 200.
		int targetNum = Oextrat.GetNume()+num;
		Oextrat.ChangeNum(targetNum,null,false);//creat text change (origin mony) show up one
		Debug.Log("额外奖励1："+targetNum);//counte
		 targetNum = Totaltext.GetNume()+num;
		Totaltext.ChangeNum(targetNum,null,false);//creat text change (Total ) show up one
		Debug.Log("额外奖励2："+targetNum);
		RewardMoney(num);//show money count + money
		transform.localScale = Vector3.zero;
	}
}
