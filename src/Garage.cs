/*
 * The garage: the cars of the data file, with the one the garage shows now.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class Garage : MonoBehaviour
{
	public static Garage single;
	public int nowIndex; // index of the car the garage shows
	List<GDECarData> cars;

	void Awake ()
	{
		single = this;
		cars = Main.Sington ().GetAnyData<GDECarData> ("Car");
	}
	public GDECarData GetNowCar ()
	{
		return cars [nowIndex];
	}
}
