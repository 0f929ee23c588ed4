/*
 * Registry of popup windows keyed by a GameWindow enum. Each entry maps to a prefab path under
 * Resources/Window, and the prefab is loaded, registered and started closed the first time it is
 * asked for. Static OpenWindow closes the current window, opens the requested one and records the
 * window it replaced, so CloseWindow can hand the current-window slot back to it. openList keeps
 * open windows in order of last opening, while allWindow feeds the optional close-everything-else
 * pass.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class GameWindowInterface : MonoBehaviour
{
	/// <summary>
	/// The window that was current when this one opened; static CloseWindow restores it as current
	/// and then resets this field to None.
	/// </summary>
	public GameWindow lastWindow; // last open windows

	public bool isActivate; // the button is activate?

	/// <summary>
	/// Both actions run before the GameObject is toggled, so handlers still see the window in its
	/// old active state.
	/// </summary>
	public System.Action CloseEvent;// if the windows is undo close windows some this function will be called
	public System.Action OpenEvent;// if the windows is undo open windows some this function will be called

	/// <summary>
	/// The current window.
	/// </summary>
	static GameWindow currentWindow = GameWindow.None;
	/// <summary>
	/// The is init.
	/// </summary>
	public static bool isInit = false;

	/// <summary>
	/// Keyed by the window name from GameWindowInfo, which is the enum name as a string.
	/// </summary>
	public static Dictionary<string,GameWindowInterface> Instance = new Dictionary<string, GameWindowInterface> (); // this Dictionary is mean all object windows list
	public static Dictionary<GameWindow,GameWindowInfo> WindowInfo  = new Dictionary<GameWindow, GameWindowInfo>();// this Dictionary is mean all windowinfo list
	static List<GameWindowInterface> allWindow = new List<GameWindowInterface>(); // all windos list
	public static List<GameWindowInterface> openList = new List<GameWindowInterface>();// value is mean a now is activate window windows list

	/// <summary>
	/// Initializes the window data.
	/// This function is add all window info to WindowInfo dictionary.
	/// </summary>
	public static void InitializeWindowData(){
		// Dictionary.Add throws on a second run, so the isInit flag guarding each public entry
		// point must stay in place. Every window here passes false, so none of them survives a
		// scene load.
		WindowInfo.Add (GameWindow.Shop, new GameWindowInfo(GameWindow.Shop.ToString(), "ShopWindow", false));
		WindowInfo.Add (GameWindow.DailyBonus, new GameWindowInfo (GameWindow.DailyBonus.ToString(), "DailyBonusWindow", false));
		WindowInfo.Add (GameWindow.LevelSelect, new GameWindowInfo (GameWindow.LevelSelect.ToString(), "LevelWindow", false));
		WindowInfo.Add (GameWindow.FirstPurchase, new GameWindowInfo (GameWindow.FirstPurchase.ToString(), "FirstPurchaseWindow", false));
		WindowInfo.Add (GameWindow.FirstPurchaseTip, new GameWindowInfo (GameWindow.FirstPurchaseTip.ToString(), "FirstPurchaseTipWindow", false));
		WindowInfo.Add (GameWindow.Setting, new GameWindowInfo (GameWindow.Setting.ToString(), "SettingWindow", false));
		WindowInfo.Add (GameWindow.Help, new GameWindowInfo (GameWindow.Help.ToString(), "HelpWindow", false));
		isInit = true;
	}
	/// <summary>
	/// Gets the now window.
	/// </summary>
	/// <value>The now window.</value>
	public static GameWindow nowWindow {
		get {
			return currentWindow;
		}
	}
	/// <summary>
	/// Changes the last window.
	/// </summary>
	/// <param name="window">Window.</param>
	public static void ChangeLastWindow(GameWindow window){
		currentWindow = window;
		Debug.Log ("改变当前窗口" + currentWindow);
	}
	/// <summary>
	/// Gets the single.
	/// </summary>
	/// <returns>The single.</returns>
	/// <param name="info">Info.</param>
	public static GameWindowInterface GetSingle(GameWindowInfo info){
		if (!isInit) { // if no init i will do this function
			InitializeWindowData();
		}
		// A window destroyed by a scene change compares equal to null in Unity, so its entry is
		// treated as missing and a fresh copy is created.
		if (Instance.ContainsKey (info.Name) && Instance [info.Name] != null) { //if the window info is contains and is not null i will do this
			return Instance [info.Name];
		} else {
			Debug.Log("不存在:"+info.Name);
			return CreateWindow(info);// or only create the windows info
		}

	}
	/// <summary>
	/// Regises the window.
	/// </summary>
	/// <param name="info">Info.</param>
	/// <param name="wind">Wind.</param>
	public static void RegiseWindow(GameWindow info, GameWindowInterface wind){
		// A stale entry left by a destroyed window is dropped first, so the new window can take
		// its name.
		if (Instance.ContainsKey (info.ToString()) && Instance [info.ToString()] == null) {
			allWindow.Remove(Instance [info.ToString()]); // remove
			Instance.Remove (info.ToString()); // add to a list of the wind store 
		}
		Instance.Add (info.ToString(), wind); 
		allWindow.Add (wind);
	}

	/// <summary>
	/// Gets the window.
	/// </summary>
	/// <returns>The window.</returns>
	/// <param name="wind">Wind.</param>
	public static GameWindowInterface GetWindow(GameWindow wind){
		if (!isInit)
		{
			InitializeWindowData();// if no init it will do this function
		}
		return GetSingle(WindowInfo[wind]); // find the window from window list
	}
	/// <summary>
	/// Creates the window.
	/// </summary>
	/// <returns>The window.</returns>
	/// <param name="info">Info.</param>
	public static GameWindowInterface CreateWindow(GameWindowInfo info){
		if (Instance.ContainsKey (info.Name)) { // if the resouce is contans the param i will remove this
			allWindow.Remove (Instance [info.Name]);
			Instance.Remove (info.Name);
		}
		// Loads the prefab at Window/ plus LoadPath under a Resources folder; the prefab root must
		// carry a GameWindowInterface component.
		GameObject a = Instantiate (Resources.Load<GameObject> ("Window/" + info.LoadPath)); //find the windowinfo link file path and instantiate it
		if (info.isDontDestory) // if the param value is true, resource not destory
		{
			DontDestroyOnLoad(a); // not destory
		}
		GameWindowInterface mainWindow = a.GetComponent<GameWindowInterface> ();
		// Closing straight after creation means every new window starts hidden until OpenWindow is
		// called.
		mainWindow.CloseWindow (); // close windows
		Instance.Add (info.Name, mainWindow); // add this object to list for store
		allWindow.Add (mainWindow);
		return mainWindow;
	}
	/// <summary>
	/// Adds the list.
	/// </summary>
	/// <param name="wind">Wind.</param>
	public static void AddList(GameWindowInterface wind){
		// Reopening moves the window to the end, so the last item is always the most recently
		// opened window.
		if (!openList.Contains (wind)) {  //if no have the wind i will do this if not remove and re add it in list
			openList.Add(wind);
		}else{
			openList.Remove(wind);
			openList.Add(wind);
		}
	}
	/// <summary>
	/// Removes the list.
	/// </summary>
	/// <param name="wind">Wind.</param>
	public static void RemoveList(GameWindowInterface wind){
		openList.Remove (wind);
	}
	/// <summary>
	/// Closes the last window.
	/// </summary>
	/// <returns><c>true</c>, if last window was closed, <c>false</c> otherwise.</returns>
	public static bool CloseLastWindow(){
		if(currentWindow != GameWindow.None){
			// Closing also moves the current slot back to the predecessor recorded for that
			// window.
			CloseWindow(currentWindow); // close the current window
			return true;
		}else{
			return false;
		}
	}
	/// <summary>
	/// Opens the window.
	/// </summary>
	/// <returns>The window.</returns>
	/// <param name="wind">Wind.</param>
	/// <param name="closeOthers">If set to <c>true</c> every other open window is closed.</param>
	public static GameWindowInterface OpenWindow (GameWindow wind ,bool closeOthers = false)
	{
		if (!isInit) {
			InitializeWindowData();
		}
		// Example: starting from None, open Shop and then DailyBonus. The second call closes Shop,
		// which resets the current slot to Shop's predecessor, None. DailyBonus then records None
		// as its predecessor and becomes current. Opening the current window again closes it and
		// reopens it.
		CloseLastWindow ();
		GameWindowInterface mainWindow = GetSingle (WindowInfo [wind]);
		mainWindow.lastWindow = currentWindow;
		ChangeLastWindow (wind);
		AddList (mainWindow);
		// Reached with the window still active only when it was open without being current, for
		// example after a direct instance OpenWindow call.
		if (mainWindow.isActivate) {//if this is show state i just return
			return mainWindow;
		}
		// With closeOthers set, every other active registered window is closed directly, without touching
		// the current slot or openList.
		if (closeOthers) { // if the check value is true i will then check all window for close
			CheckCloseWindow(mainWindow);
		}
		mainWindow.OpenWindow (); // open windows
		return mainWindow;
	}

	/// <summary>
	/// Checks the close window.
	/// </summary>
	/// <param name="mainWindow">Main window.</param>
	static void CheckCloseWindow (GameWindowInterface mainWindow){
		for (int i = 0; i < allWindow.Count; i++) { //check all wind
			if(allWindow[i] != mainWindow && allWindow[i].isActivate){ // if this window info is list activate it will be close
				allWindow[i].CloseWindow();
			}
		}
	}
	/// <summary>
	/// Closes the window.
	/// </summary>
	/// <returns>The window.</returns>
	/// <param name="wind">Wind.</param>
	public static GameWindowInterface CloseWindow(GameWindow wind){
		if (!isInit)
		{
			InitializeWindowData();
		}
		// Looks the window up, creating it if needed, even if it is not the current window; the
		// current slot is still replaced by its predecessor.
		GameWindowInterface mainWindow = GetSingle (WindowInfo [wind]); // find the windowinfo link windows
		ChangeLastWindow(mainWindow.lastWindow); // change last windows
		mainWindow.lastWindow = GameWindow.None; // last window is null
		RemoveList (mainWindow); // remove
		mainWindow.CloseWindow (); // close windows
		return mainWindow;
	} 
	/// <summary>
	/// Opens the window.
	/// </summary>
	public virtual void OpenWindow(){
		if (OpenEvent != null) {
			OpenEvent ();
		}
		isActivate = true;
		gameObject.SetActive(true); // start show windows
	}
	/// <summary>
	/// Closes the window.
	/// </summary>
	public virtual void CloseWindow(){
		if (CloseEvent != null) {
			CloseEvent ();
		}
		isActivate = false;
		gameObject.SetActive(false); // start hide windows
	}
}

// make a class for a windows info
[System.Serializable]
public class GameWindowInfo
{
	public string Name; // windows name
	public string LoadPath; // resource file path
	public bool isDontDestory = true; // keep the window when a new scene loads

	/// <summary>
	/// Initializes a new instance of the <see cref="GameWindowInfo"/> class.
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="loadpath">Loadpath.</param>
	/// <param name="isDontDestory">If set to <c>true</c> the window survives a scene load.</param>
	public GameWindowInfo (string name, string loadpath, bool isDontDestory = true)
	{
		this.isDontDestory = isDontDestory;
		Name = name;
		LoadPath = loadpath;
	}
}
