/*
 * The running level's rules; other scripts reach it through single, set on Awake.
 */
using UnityEngine;

public class CarParkGameRule : MonoBehaviour
{
	public static CarParkGameRule single;
	public GameUICtrl uiCtrl; // the level's UI

	void Awake ()
	{
		single = this;
	}
}
