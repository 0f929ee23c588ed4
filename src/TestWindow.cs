/*
 * Button handlers for the main menu that open or close windows through the static window registry
 * and toggle the tween group named Setting.
 */
using UnityEngine;
using UnityEngine.UI;


public class TestWindow : MonoBehaviour {
	public GameObject settingobj;
	public Sprite dailyPress;
	// Use this for initialization
	void Start () {
	
	}
	public void OpenShop(GameObject but){
		but.SetActive (false);
		// The returned window is cast to Shop, so the shop prefab's window component must be of
		// that type.
		Shop a = (Shop)GameWindowInterface.OpenWindow (GameWindow.Shop,false);
	}
	bool isOpenHelp =false;
	bool isOpen =false;
	public void OpenHelp(){
		isOpenHelp = !isOpenHelp;
		if (isOpenHelp) {
			UITween.ShowTween ("Setting");
		} else {
			UITween.HideTween ("Setting");		
		}


	}
	public void OpenLevelWindow(){
		LevelSelect a = (LevelSelect)GameWindowInterface.OpenWindow (GameWindow.LevelSelect,false);
		// Stores the garage's current car key as the player's selected car.
		Main.Sington ().GetUserData ().nowcar = Garage.single.GetNowCar ().Key;
	}
	public void OpenDaily(){
		GameWindowInterface.OpenWindow (GameWindow.DailyBonus,false);
	}
	public void OpenGarage(){
		GameWindowInterface.CloseWindow (GameWindow.Shop);
		GameWindowInterface.CloseWindow (GameWindow.Help);

	}
}
