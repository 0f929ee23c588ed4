/*
 * Builds the scene-selection map from the scene data list, highlights the player's saved scene,
 * and spreads the other map tiles away from the selected one. Each tile's rest spot is
 * positionOffset plus its index times the tile spacing. On selection, tiles before the chosen one
 * shift by minus their offset and tiles after it by plus their offset, while the chosen tile
 * returns to its rest spot.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GameDataEditor;

public class SceneManage : MonoBehaviour {

	public LevelListMaker maker;
	public SceneSelectMap lastMap;
	public RectTransform plane;
	public Sprite[] select;
	public List<SceneSelectMap> nowScenes = new List<SceneSelectMap>();
	public void StartScene(){
		List<GDESceneDataData> leveldata = Main.Sington().GetAnyData<GDESceneDataData>("SceneData");
		List<GameObject> objs = maker.MakeList(leveldata.Count);
		for (int i = 0; i < objs.Count; i++) {
			SetData(objs[i],leveldata[i], i);
		}
		// Selection runs 0.1 s later via Invoke, after the tiles have been built and initialised.
		Invoke("SelectDefualtScene",0.1f);
	}
	void SetData(GameObject obj,GDESceneDataData scenedata , int index){
		SceneSelectMap map = obj.GetComponent<SceneSelectMap>();
		map.InitData(scenedata,index);
		nowScenes.Add(map);
	}
	void SelectDefualtScene(){
		string scenename = Main.Sington().GetUserData().nowScene;
		for (int i = 0; i < nowScenes.Count; i++) {
			if(scenename == nowScenes[i].nowScene.Key){
				nowScenes[i].StartSelect();
				break;
			}
		}
	}
	void Update ()
	{
	}
	public void CheckSceleState(SceneSelectMap map ){
		if (lastMap == map) //if now is  select
			return;
		map.SelectAniamtion.Show();
		// select[0] marks the new choice and select[1] the one it replaces, so the array needs at
		// least two sprites.
		map.SelectImage.sprite = select[0];
		if (lastMap != null)
		{
			lastMap.SelectImage.sprite = select[1];
		}
		lastMap = map;
		for (int i = 0; i < nowScenes.Count; i++) {
			if(i != map.nowIndex){
				nowScenes[i].revisePosition.StartRevise(GetOriginPosition(i),map.revisePosition,i > map.nowIndex);
			}else{
				nowScenes[i].revisePosition.StartRevise(GetOriginPosition(i),null,i>map.nowIndex);
			}
		}
	}
	/// <summary>
	/// Gets the origin position.
	/// </summary>
	/// <returns>The origin position.</returns>
	/// <param name="index">Index.</param>
	public Vector2 GetOriginPosition(int index)
	{
		Vector2 pos = new Vector2(maker.tileXDistance,maker.tileYDistance);//position of the nextlevel
		// Example: offset (0, 0), spacing (300, 0) and index 2 give (600, 0).
		pos =  maker.positionOffset +pos* index;//vector plugin
		return pos;
	}
	/// <summary>
	/// Gets the spaceing.
	/// </summary>
	/// <returns>The spaceing.</returns>
	/// <param name="index">Index.</param>
	/// <param name="targetpos">Targetpos.</param>
	public Vector2 GetSpaceing(int index,Vector2 targetpos)
	{
		Vector2 pos = new Vector2(maker.tileXDistance,maker.tileYDistance);//position the nextlevel
		pos = maker.positionOffset +pos* index;
		return targetpos-pos;// vector plugin
	}
}
