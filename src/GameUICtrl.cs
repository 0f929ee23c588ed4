/*
 * The level's UI state: the money earned in the level being played.
 */
using UnityEngine;

public class GameUICtrl : MonoBehaviour
{
	public int nowGameGetMoney;
}
