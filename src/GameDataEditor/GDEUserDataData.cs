/*
 * Keeps the player's record: money, the selected scene and the selected car. Like
 * GDELevelDataData, each setter saves a changed value through GDEDataManager under the item key,
 * an underscore and the property's key, and loading lets saved values replace the data file's.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

namespace GameDataEditor
{
    /// <summary>
    /// The user record is a single item. Main loads it once under GDEItemKeys.UserData_UserData and
    /// caches it, and its values are saved under that key plus "_money", "_nowScene" or "_nowcar".
    /// </summary>
    public class GDEUserDataData : IGDEData
    {
        #region Schema Properties
        /// <summary>
        /// Backing fields. The loaders write these directly, so loading saves nothing.
        /// </summary>
        int _money;
        string _nowScene;
        string _nowcar;
        #endregion
        
        #region Property Keys
        static string moneyKey = "money";
        static string nowSceneKey = "nowScene";
        static string nowcarKey = "nowcar";
        #endregion
    
        #region Properties
        public int money
        {
            get
            {
                return this._money;
            }
            set
            {
                // Assigning the value already held saves nothing. With money at 500, setting 500
                // leaves no saved entry, so the next load still takes the data file's value.
                if(this._money != value)
                {
                    this._money = value;
                    GDEDataManager.SetInt(this._key+"_"+moneyKey, this._money);
                }
            }
        }
        public string nowScene
        {
            get
            {
                return this._nowScene;
            }
            set
            {
                if(this._nowScene != value)
                {
                    this._nowScene = value;
                    GDEDataManager.SetString(this._key+"_"+nowSceneKey, this._nowScene);
                }
            }
        }
        public string nowcar
        {
            get
            {
                return this._nowcar;
            }
            set
            {
                if(this._nowcar != value)
                {
                    this._nowcar = value;
                    GDEDataManager.SetString(this._key+"_"+nowcarKey, this._nowcar);
                }
            }
        }
        #endregion
    
        #region FromJson
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            this._key = dataKey;
            // A key missing from the file, or a null dict, leaves the field at 0 or null. The file
            // values must be read first, because LoadFromSavedData uses them as its defaults.
            dict.TryGetInt(moneyKey, out this._money);
            dict.TryGetString(nowSceneKey, out this._nowScene);
            dict.TryGetString(nowcarKey, out this._nowcar);
            LoadFromSavedData(dataKey);
        }
        #endregion
    
        public override void LoadFromSavedData(string dataKey)
        {
            this._key = dataKey;
            // For example, 100 in the file and a saved 250 under the key plus "_money" give 250;
            // with nothing saved, the 100 stays.
            this._money = GDEDataManager.GetInt(this._key+"_"+moneyKey, this._money);
            this._nowScene = GDEDataManager.GetString(this._key+"_"+nowSceneKey, this._nowScene);
            this._nowcar = GDEDataManager.GetString(this._key+"_"+nowcarKey, this._nowcar);
        }
    }
}
