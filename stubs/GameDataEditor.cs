/*
 * Stand-in for the Game Data Editor runtime. It reads the data file that ships in Resources
 * (gde_data.json: items by key, each with its schema in "_gdeSchema") and keeps saved values by
 * name in memory for the life of the program.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace GameDataEditor
{
	public abstract class IGDEData
	{
		protected string _key;
		public string Key { get { return _key; } }
		public abstract void LoadFromDict(string dataKey, Dictionary<string, object> dict);
		public abstract void LoadFromSavedData(string dataKey);
	}

	public static class GDEDataManager
	{
		static Dictionary<string, Dictionary<string, object>> items;
		static List<string> keys = new List<string>();
		static Dictionary<string, object> saved = new Dictionary<string, object>();

		static Dictionary<string, Dictionary<string, object>> Items()
		{
			if (items == null)
			{
				items = new Dictionary<string, Dictionary<string, object>>();
				JsonElement root = JsonDocument.Parse(Resources.Load<TextAsset>("gde_data").text).RootElement;
				foreach (JsonProperty item in root.EnumerateObject())
				{
					items.Add(item.Name, (Dictionary<string, object>)Read(item.Value));
					keys.Add(item.Name);
				}
			}
			return items;
		}
		static object Read(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					Dictionary<string, object> dict = new Dictionary<string, object>();
					foreach (JsonProperty p in e.EnumerateObject())
						dict.Add(p.Name, Read(p.Value));
					return dict;
				case JsonValueKind.Array:
					List<object> list = new List<object>();
					foreach (JsonElement v in e.EnumerateArray())
						list.Add(Read(v));
					return list;
				case JsonValueKind.Number: return e.GetDouble();
				case JsonValueKind.String: return e.GetString();
				case JsonValueKind.True: return true;
				case JsonValueKind.False: return false;
				default: return null;
			}
		}
		public static bool Get(string key, out Dictionary<string, object> data)
		{
			return Items().TryGetValue(key, out data);
		}
		public static List<string> GetKeysBySchema(string schema)
		{
			Items();
			return keys.FindAll(k => schema.Equals(items[k]["_gdeSchema"]));
		}
		static T GetSaved<T>(string name, T defaultVal)
		{
			object value;
			return saved.TryGetValue(name, out value) ? (T)value : defaultVal;
		}
		public static bool GetBool(string name, bool defaultVal) { return GetSaved(name, defaultVal); }
		public static int GetInt(string name, int defaultVal) { return GetSaved(name, defaultVal); }
		public static float GetFloat(string name, float defaultVal) { return GetSaved(name, defaultVal); }
		public static string GetString(string name, string defaultVal) { return GetSaved(name, defaultVal); }
		// Lists are saved and handed out as copies, so editing a list saves nothing by itself.
		public static List<Vector3> GetVector3List(string name, List<Vector3> defaultVal)
		{
			List<Vector3> list = GetSaved(name, defaultVal);
			return list == null ? null : new List<Vector3>(list);
		}
		public static void SetBool(string name, bool value) { saved[name] = value; }
		public static void SetInt(string name, int value) { saved[name] = value; }
		public static void SetFloat(string name, float value) { saved[name] = value; }
		public static void SetString(string name, string value) { saved[name] = value; }
		public static void SetVector3List(string name, List<Vector3> value)
		{
			saved[name] = value == null ? null : new List<Vector3>(value);
		}
		public static void ResetToDefault(string itemName, string fieldName)
		{
			saved.Remove(itemName + "_" + fieldName);
		}
	}

	public static class GDEDictionaryExtensions
	{
		static bool TryGet<T>(Dictionary<string, object> dict, string key, out T result, Func<object, T> convert)
		{
			object value;
			if (dict != null && dict.TryGetValue(key, out value) && value != null)
			{
				result = convert(value);
				return true;
			}
			result = default(T);
			return false;
		}
		public static bool TryGetBool(this Dictionary<string, object> dict, string key, out bool result)
		{
			return TryGet(dict, key, out result, v => Convert.ToBoolean(v));
		}
		public static bool TryGetInt(this Dictionary<string, object> dict, string key, out int result)
		{
			return TryGet(dict, key, out result, v => Convert.ToInt32(v));
		}
		public static bool TryGetFloat(this Dictionary<string, object> dict, string key, out float result)
		{
			return TryGet(dict, key, out result, v => Convert.ToSingle(v));
		}
		public static bool TryGetString(this Dictionary<string, object> dict, string key, out string result)
		{
			return TryGet(dict, key, out result, v => v.ToString());
		}
		// A Vector3 list is stored as a list of {"x":..,"y":..,"z":..} objects.
		public static bool TryGetVector3List(this Dictionary<string, object> dict, string key, out List<Vector3> result)
		{
			return TryGet(dict, key, out result, v => ((List<object>)v).ConvertAll(o =>
			{
				Dictionary<string, object> p = (Dictionary<string, object>)o;
				return new Vector3(Convert.ToSingle(p["x"]), Convert.ToSingle(p["y"]), Convert.ToSingle(p["z"]));
			}));
		}
	}
}
