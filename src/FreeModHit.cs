/*
 * Shows hint messages one at a time from a static queue shared by every instance. ShowHit enqueues
 * a text with its duration, and each instance polls the queue, shows the head, hides it after the
 * duration, then removes it 0.5 s later. The two static lists are parallel, with index 0 being the
 * message on screen, so they must be added to and removed from together.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class FreeModHit : MonoBehaviour
{
	static List<string> showinfos = new List<string>();//  value is mean the geting show up  object List 
	static List<float> showtime = new List<float>();// value is mean a geting show up  object time

	/// <summary>
	/// Shows the hit.
	/// </summary>
	/// <param name="info">Info.</param>
	/// <param name="duration">Duration.</param>
	public static void ShowHit (string info, float duration = 2)
	{
		// A text that is already waiting or on screen is ignored, along with its duration.
		if (!showinfos.Contains (info)) { // if this is not have int lists
			showinfos.Add (info); // add this object info to list
			showtime.Add (duration); // add time to list
		} else {
		}
	}
	/// <summary>
	/// Clears the hit.
	/// </summary>
	public static void ClearHit ()
	{
		showtime.Clear ();// clear this list
		showinfos.Clear ();// clear this list
	}

	float nowtime; // hanging time
	public string info; // value is mean the name
	UITween showanim; // this object show-hide animtion mode
	bool isShowing; // ths nowobject is geting show up
	Text showtext; // this object text
	// Use this for initialization
	void Start ()
	{
		// Start empties the shared queue, so hints queued before this object starts are dropped.
		ClearHit (); // init clear this list
		showtext = GetComponentInChildren<Text> (); // get component
		showanim = showtext.GetComponent<UITween> (); // get component
		showanim.SetShow (); // active unity feature, next show animation will mark all show state
	}
	void FixedUpdate ()
	{
		// Checked only when the frame count is a multiple of 5, so a new hint can wait a few
		// frames after the previous one is removed.
		if (Time.frameCount % 5 == 0 && !isShowing && showinfos.Count > 0) {  // if no have info list and count >0
			StartShowHit (); // call start show
		}
	}
	/// <summary>
	/// Starts the show hit.
	/// </summary>
	void StartShowHit ()
	{
		isShowing = true; // the object is show state
		info = showinfos [0]; // call this list pos = 0 index
		nowtime = showtime [0]; // find this time by index
		showtext.text = info; // sett this object text
		showanim.Show (); // show this object
		DOVirtual.DelayedCall (nowtime, () => {
			HideHit ();
		});
	}
	/// <summary>
	/// Hides the hit.
	/// </summary>
	void HideHit ()
	{
		showanim.Hide (); // hide
		DOVirtual.DelayedCall (0.5f, () => {
			RecoverHit ();                                                                      // delay call hide time  many sec all animtions is finish
		});
	}
	/// <summary>
	/// Recovers the hit.
	/// </summary>
	void RecoverHit ()
	{
		// The shown text is looked up again, as ClearHit may have emptied the lists meanwhile.
		int index = showinfos.IndexOf (info);
		if (index >= 0) {
			showinfos.RemoveAt (index); // this showinfo is <=0 list pos then remove
			showtime.RemoveAt (index); // the time was removed
		}
		isShowing = false; // the state is no show
	}
}
