/*
 * The loading progress, from 0 to 1, that LoadingPos shows.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public float value;
}
