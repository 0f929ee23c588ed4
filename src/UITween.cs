/*
 * A show/hide scale tween, registered on Awake under its group name so that a group can be shown or
 * hidden by name. Show activates the object and grows it to full scale over duration seconds; Hide
 * shrinks it to zero and then deactivates it. SetShow puts it at the start of the show animation,
 * and SetTweenTarget or SetTweenHide put a whole group at once at the shown or hidden end.
 */
using UnityEngine;
using System.Collections.Generic;

public class UITween : MonoBehaviour
{
	public string TweenName; // the group name
	public float duration = 0.3f; // seconds of one show or hide animation
	public bool isShow = true; // the state the tween is at or moving to; it starts shown, at full scale

	static Dictionary<string, List<UITween>> allTween = new Dictionary<string, List<UITween>>();

	void Awake ()
	{
		if (TweenName == string.Empty) { // a tween with no group name is reached only through its own object
			return;
		}
		if (!allTween.ContainsKey (TweenName)) {
			allTween.Add (TweenName, new List<UITween> ());
		}
		allTween [TweenName].Add (this);
	}
	static List<UITween> GetGroup (string name)
	{
		if (name == null || !allTween.ContainsKey (name)) {
			return new List<UITween> ();
		}
		allTween [name].RemoveAll (t => !t);
		return allTween [name];
	}
	public static void ShowTween (string name)
	{
		GetGroup (name).ForEach (t => t.Show ());
	}
	public static void HideTween (string name)
	{
		GetGroup (name).ForEach (t => t.Hide ());
	}
	public static void SetTweenTarget (string name)
	{
		GetGroup (name).ForEach (t => t.SetState (true));
	}
	public static void SetTweenHide (string name)
	{
		GetGroup (name).ForEach (t => t.SetState (false));
	}
	void SetState (bool show)
	{
		isShow = show;
		transform.localScale = show ? Vector3.one : Vector3.zero;
		gameObject.SetActive (show);
	}
	public void SetShow ()
	{
		SetState (false);
	}
	public void Show ()
	{
		isShow = true;
		gameObject.SetActive (true);
	}
	public void Hide ()
	{
		isShow = false;
	}
	void Update ()
	{
		float step = Time.unscaledDeltaTime / duration;
		float scale = isShow ? System.Math.Min (1, transform.localScale.x + step) : System.Math.Max (0, transform.localScale.x - step);
		transform.localScale = new Vector3 (scale, scale, scale);
		if (!isShow && scale == 0) {
			gameObject.SetActive (false);
		}
	}
}
