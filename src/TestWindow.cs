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
		GameWindowInterface.OpenWindow (GameWindow.Shop,false);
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
		GameWindowInterface.OpenWindow (GameWindow.LevelSelect,false);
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
