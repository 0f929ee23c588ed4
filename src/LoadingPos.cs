/*
 * Mirrors a loading value each frame: it fills the bar image by that value and slides a marker
 * between two x positions captured through the context menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingPos : MonoBehaviour {
	public Loading loadvulae; // value is a loading slider string image
	public float MaxPos; // the move max pos
	public float MinPos; // the move min pos
	public Image schledule; // the loading image
	public RectTransform rectpos; // the logic pos
	public void SetPos(float value){ // if the logic string is  rect amin value to move
		if (rectpos) {
			// The marker moves linearly between the two ends: MinPos -300, MaxPos 300 and value
			// 0.25 give x = -150, and y is kept.
			Vector2 pos = new Vector2 (MinPos + (MaxPos - MinPos) * value, rectpos.anchoredPosition.y);
			rectpos.anchoredPosition = pos;
		}
		schledule.fillAmount = value;
	}
	// Update is called once per frame
	void Update () {
		SetPos (loadvulae.value); // set value
	}
	[ContextMenu("获取MinPos")]
	public void GetCurrentMinPos(){
		MinPos = rectpos.anchoredPosition.x; // get the value min pos
	}
	[ContextMenu("获取MaxPos")]
	public void GetCurrentMaxPos(){
		MaxPos = rectpos.anchoredPosition.x; // get the value max pos
	}
}
