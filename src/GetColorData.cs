/*
 * Editor helper that writes nowColor as "r,g,b,255", with each channel scaled to 0–255 and
 * truncated, so 0.5 becomes 127; alpha is always written as 255.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetColorData : MonoBehaviour {
	public Color nowColor; // the object rgba color
	public string colordata; // string rgba
	[ContextMenu("获取颜色")]
	// get color form rgba
	public void GetColor(){
		colordata = string.Empty;
		colordata += (int)(nowColor.r*255) + ",";//number
		colordata += (int)(nowColor.g*255) + ",";
		colordata += (int)(nowColor.b*255) + ",";
		colordata += 255; // this value is a only way value
	}
}
