/*
 * On pointer release, plays the menu click sound and asks the rating handler singleton to show the
 * game page.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using DarkTonic.MasterAudio;
using VascoGames.Rateme;
using VascoGames.Common;
public class RateShowScrpit : MonoBehaviour, IPointerUpHandler {

	public void OnPointerUp (PointerEventData eventData) {
		MasterAudio.PlaySound ("Menu_Click01");
		Singleton<VascoGames.Rateme.RatemeHandler>.Instance.ShowGamePage();
	}
}
