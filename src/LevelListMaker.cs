/*
 * Makes count tiles from the tile prefab under Resources, as children of this object, each placed
 * at positionOffset plus its index times the tile spacing.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelListMaker : MonoBehaviour
{
	public string tilePath = "SceneTile"; // the tile prefab's path under Resources
	public float tileXDistance;
	public float tileYDistance;
	public Vector2 positionOffset;

	public List<GameObject> MakeList (int count)
	{
		GameObject tile = Resources.Load<GameObject> (tilePath);
		List<GameObject> tiles = new List<GameObject> ();
		for (int i = 0; i < count; i++) {
			GameObject obj = Instantiate (tile);
			obj.transform.SetParent (transform);
			obj.GetComponent<RectTransform> ().anchoredPosition = positionOffset + new Vector2 (tileXDistance, tileYDistance) * i;
			tiles.Add (obj);
		}
		return tiles;
	}
}
