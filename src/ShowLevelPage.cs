/*
 * Empty component; its Start and Update hooks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShowLevelPage : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
