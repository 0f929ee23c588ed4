/*
 * Eases a UI element toward a resting spot each frame using unscaled time, so it still moves while
 * the game is paused. With no offset target it returns to OriginPosition. With one set, it settles
 * at OriginPosition shifted by OffectValue, added when isRight and subtracted otherwise.
 * StartRevise sets the origin, target and side; the target is only tested for null and is not read
 * for position.
 */
using UnityEngine;
using DarkTonic.MasterAudio;


public class FixedRelativePosition : MonoBehaviour {
	public FixedRelativePosition OffectTarget;//offect position Transfrom
	public float offectSpeed = 50f;//offect speed
	public RectTransform rect;//face Transfrom
	public Vector2 OffectValue;// nowposition to offectposition value
	public Vector2 OriginPosition;// this objec origin position
	bool isRight;//if it right
	void Start () {
		rect = GetComponent<RectTransform>();//get this rect
	}
	/// <summary>
	/// Starts the revise.
	/// </summary>
	/// <param name="pos">Position.</param>
	/// <param name="target">Target.</param>
	/// <param name="right">If set to <c>true</c> the target spot lies right of the origin.</param>
	public void StartRevise(Vector2 pos , FixedRelativePosition target,bool right)
	{
		isRight = right;
		OriginPosition = pos;
		OffectTarget = target;
	}
	// Update is called once per frame
	void Update () {
		if (OffectTarget != null) {
		//Unity vector plugin	calculate nowposition to offectposition Then addto nowposion
			rect.anchoredPosition = Vector2.Lerp (rect.anchoredPosition, GetNowSpaceing (), offectSpeed*Time.unscaledDeltaTime);
		} else {
			//Unity vector plugin	calculate nowposition to offectposition to originpos
			rect.anchoredPosition = Vector2.Lerp (rect.anchoredPosition, OriginPosition, offectSpeed*Time.unscaledDeltaTime);
		}
	}
	/// <summary>
	/// Gets the now spaceing.
	/// </summary>
	/// <returns>The now spaceing.</returns>
	public Vector2 GetNowSpaceing(){
		if (isRight) { //if it is fix right then add OffectValue to origin position
			// Example: origin (600, 0) with OffectValue (40, 0) gives (640, 0) on the right and
			// (560, 0) on the left.
			return new Vector2 (OriginPosition.x + OffectValue.x, OriginPosition.y + OffectValue.y);
		} else { // it is fix left then minus OffectValue to origin position
			return new Vector2 (OriginPosition.x - OffectValue.x, OriginPosition.y - OffectValue.y);
		}
	}
	/// <summary>
	/// Gets the X real spacing.
	/// </summary>
	/// <returns>The X real spacing.</returns>
	/// <param name="t">T.</param>
	/// <param name="isRight">If set to <c>true</c> is right.</param>
	float GetXRealSpacing(RectTransform t, bool isRight){
		if (isRight) {
			// Edge of a centered rect: x 100, width 200 and scale 1 give 200 on the right and 0 on
			// the left.
			return t.anchoredPosition.x+t.sizeDelta.x*t.localScale.x *0.5f;//if fix right the position is anchoredPosition.x+sizedelat.x  scry size form scale *0.5 
			// form local pivot
		} else {
			return t.anchoredPosition.x-t.sizeDelta.x*t.localScale.x *0.5f;//if fix left the position is anchoredPosition.x-sizedelat.x  scry size form scale *0.5 
			// form local pivot
		}
	}
	/// <summary>
	/// Gets the Y real spacing.
	/// </summary>
	/// <returns>The Y real spacing.</returns>
	/// <param name="t">T.</param>
	/// <param name="isRight">If set to <c>true</c> is right.</param>
	float GetYRealSpacing(RectTransform t, bool isRight){
		if (isRight) {
			return t.anchoredPosition.y+t.sizeDelta.y*t.localScale.y *0.5f;//if fix up the position is anchoredPosition.x+sizedelat.y  scry size form scale *0.5 
			// form local pivot
		} else {
			return t.anchoredPosition.y-t.sizeDelta.y*t.localScale.y *0.5f;//if fix down the position is anchoredPosition.x-sizedelat.y  scry size form scale *0.5 
			// form local pivot
		}
	}
}
