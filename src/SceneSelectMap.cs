/*
 * One tile of the scene-selection map. It holds its scene and index, and selecting it saves the
 * scene as the player's and hands the tile to the SceneManage above it.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

public class SceneSelectMap : MonoBehaviour
{
	public GDESceneDataData nowScene;
	public int nowIndex;
	public UITween SelectAniamtion;
	public Image SelectImage;
	public FixedRelativePosition revisePosition;

	void Awake ()
	{
		SelectAniamtion = GetComponent<UITween> ();
		SelectImage = GetComponent<Image> ();
		revisePosition = GetComponent<FixedRelativePosition> ();
	}
	public void InitData (GDESceneDataData data, int index)
	{
		nowScene = data;
		nowIndex = index;
	}
	public void StartSelect ()
	{
		Main.Sington ().GetUserData ().nowScene = nowScene.Key;
		GetComponentInParent<SceneManage> ().CheckSceleState (this);
	}
}
