/*
 * Entry point to the game's data: the saved user record and every data item of a schema, each
 * loaded from the data file and then from its saved values.
 */
using System.Collections.Generic;
using GameDataEditor;

public class Main
{
	static Main single;
	GDEUserDataData userData;

	public static Main Sington ()
	{
		if (single == null) {
			single = new Main ();
		}
		return single;
	}
	public GDEUserDataData GetUserData ()
	{
		if (userData == null) {
			userData = GetData<GDEUserDataData> (GDEItemKeys.UserData_UserData);
		}
		return userData;
	}
	public List<T> GetAnyData<T> (string schema) where T : IGDEData, new()
	{
		List<T> all = new List<T> ();
		foreach (string key in GDEDataManager.GetKeysBySchema (schema)) {
			all.Add (GetData<T> (key));
		}
		return all;
	}
	T GetData<T> (string key) where T : IGDEData, new()
	{
		Dictionary<string, object> dict;
		GDEDataManager.Get (key, out dict);
		T data = new T ();
		data.LoadFromDict (key, dict);
		return data;
	}
}
