/*
 * Keeps one level's settings and progress in private fields. It mirrors each change into
 * GDEDataManager under a name made of the item key, an underscore and the property's key, such as
 * "level1_hp". Loading fills the fields from the item's dictionary and then lets saved values read
 * back through the manager replace them. Each property setter writes through only when the value
 * differs, while the public positions list is written only when Set_positions is called. Each
 * Reset method asks the manager to restore one default and rereads it, and ResetAll restores every
 * key and reloads the whole object.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

namespace GameDataEditor
{
    /// <summary>
    /// _key prefixes every saved name. It is assigned by the constructors and by both load methods,
    /// and the setters build names from it, so it must hold the real item key before any setter
    /// runs.
    /// </summary>
    public class GDELevelDataData : IGDEData
    {
        /// <summary>
        /// Starts with an empty key. A load method has to assign the real key before setters save
        /// under a meaningful name.
        /// </summary>
        public GDELevelDataData()
        {
            this._key = string.Empty;
        }
    
        //Constructor for when loading from actual data.
        public GDELevelDataData(string key)
        {
            this._key = key;
        }
    
        #region Schema Properties
        /// <summary>
        /// These are the cached values the getters return. Loads and resets write them directly,
        /// which skips the save that the setters perform.
        /// </summary>
        bool _isunlcok;
        int _unlockMoney;
        int _hp;
        int _nowStars;
        int _exmoney;
        int _money;
        float _Time;
        float _g3st;
        float _g2st;
        float _g1st;
        float _best;
        string _showName;
        string _belongscene;
        /// <summary>
        /// A public field, not a property. Adding, removing or editing entries changes only this
        /// list in memory, and nothing is saved until Set_positions is called.
        /// </summary>
        public List<Vector3> positions;
        #endregion
        
        #region Property Keys
        /// <summary>
        /// Each key does double duty: it is the lookup name in the item's dictionary and the suffix
        /// of the saved name. A renamed key no longer matches names under which values were saved
        /// before.
        /// </summary>
        static string isunlcokKey = "isunlcok";
        static string unlockMoneyKey = "unlockMoney";
        static string hpKey = "hp";
        static string nowStarsKey = "nowStars";
        static string exmoneyKey = "exmoney";
        static string moneyKey = "money";
        static string TimeKey = "Time";
        static string g3stKey = "g3st";
        static string g2stKey = "g2st";
        static string g1stKey = "g1st";
        static string bestKey = "best";
        static string showNameKey = "showName";
        static string belongsceneKey = "belongscene";
        static string positionsKey = "positions";
        
        #endregion
    
        #region Properties
        /// <summary>
        /// Every property below uses the same write-through pattern: the setter compares the new
        /// value with the cached one and calls the manager only on a change. For example, setting
        /// isunlcok to true twice on key "level1" caches true and calls SetBool("level1_isunlcok",
        /// true) once. The second assignment does nothing.
        /// </summary>
        public bool isunlcok
        {
            get
            {
                return this._isunlcok;
            }
            set
            {
                if(this._isunlcok != value)
                {
                    this._isunlcok = value;
                    GDEDataManager.SetBool(this._key+"_"+isunlcokKey, this._isunlcok);
                }
            }
        }
        public int unlockMoney
        {
            get
            {
                return this._unlockMoney;
            }
            set
            {
                if(this._unlockMoney != value)
                {
                    this._unlockMoney = value;
                    GDEDataManager.SetInt(this._key+"_"+unlockMoneyKey, this._unlockMoney);
                }
            }
        }
        public int hp
        {
            get
            {
                return this._hp;
            }
            set
            {
                if(this._hp != value)
                {
                    this._hp = value;
                    GDEDataManager.SetInt(this._key+"_"+hpKey, this._hp);
                }
            }
        }
        public int nowStars
        {
            get
            {
                return this._nowStars;
            }
            set
            {
                if(this._nowStars != value)
                {
                    this._nowStars = value;
                    GDEDataManager.SetInt(this._key+"_"+nowStarsKey, this._nowStars);
                }
            }
        }
        public int exmoney
        {
            get
            {
                return this._exmoney;
            }
            set
            {
                if(this._exmoney != value)
                {
                    this._exmoney = value;
                    GDEDataManager.SetInt(this._key+"_"+exmoneyKey, this._exmoney);
                }
            }
        }
        public int money
        {
            get
            {
                return this._money;
            }
            set
            {
                if(this._money != value)
                {
                    this._money = value;
                    GDEDataManager.SetInt(this._key+"_"+moneyKey, this._money);
                }
            }
        }
        /// <summary>
        /// The comparison is exact float equality. Any difference at all, even 12.5 to 12.500001,
        /// triggers a SetFloat.
        /// </summary>
        public float Time
        {
            get
            {
                return this._Time;
            }
            set
            {
                if(this._Time != value)
                {
                    this._Time = value;
                    GDEDataManager.SetFloat(this._key+"_"+TimeKey, this._Time);
                }
            }
        }
        public float g3st
        {
            get
            {
                return this._g3st;
            }
            set
            {
                if(this._g3st != value)
                {
                    this._g3st = value;
                    GDEDataManager.SetFloat(this._key+"_"+g3stKey, this._g3st);
                }
            }
        }
        public float g2st
        {
            get
            {
                return this._g2st;
            }
            set
            {
                if(this._g2st != value)
                {
                    this._g2st = value;
                    GDEDataManager.SetFloat(this._key+"_"+g2stKey, this._g2st);
                }
            }
        }
        public float g1st
        {
            get
            {
                return this._g1st;
            }
            set
            {
                if(this._g1st != value)
                {
                    this._g1st = value;
                    GDEDataManager.SetFloat(this._key+"_"+g1stKey, this._g1st);
                }
            }
        }
        /// <summary>
        /// The setter saves any differing value, larger or smaller. Keeping the better time is
        /// therefore up to the code that assigns it.
        /// </summary>
        public float best
        {
            get
            {
                return this._best;
            }
            set
            {
                if(this._best != value)
                {
                    this._best = value;
                    GDEDataManager.SetFloat(this._key+"_"+bestKey, this._best);
                }
            }
        }
        /// <summary>
        /// C# string != compares contents, so assigning an equal but separate string saves nothing.
        /// Assigning null while a string is cached counts as a change and is saved.
        /// </summary>
        public string showName
        {
            get
            {
                return this._showName;
            }
            set
            {
                if(this._showName != value)
                {
                    this._showName = value;
                    GDEDataManager.SetString(this._key+"_"+showNameKey, this._showName);
                }
            }
        }
        public string belongscene
        {
            get
            {
                return this._belongscene;
            }
            set
            {
                if(this._belongscene != value)
                {
                    this._belongscene = value;
                    GDEDataManager.SetString(this._key+"_"+belongsceneKey, this._belongscene);
                }
            }
        }
        /// <summary>
        /// Saves the whole current list under the key plus "_positions" every time it is called,
        /// with no change check. Call it after editing positions to keep the saved copy in step.
        /// </summary>
        public void Set_positions()
        {
            GDEDataManager.SetVector3List(this._key+"_"+positionsKey, this.positions);
        }
        
        #endregion
    
        #region FromJson
        //Loads in from the Json Dictionary
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            // The order matters: dictionary values are read first and saved values second. For
            // every field the saved-data pass returns a value for, that value replaces the
            // dictionary one.
            this._key = dataKey;
            
            // With no dictionary, only the saved-data pass runs, starting from whatever the fields
            // already hold.
            if(dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }
            // The out arguments write straight into the backing fields, so no setter runs and
            // nothing is saved while loading.
            dict.TryGetBool(isunlcokKey, out this._isunlcok);
            dict.TryGetInt(unlockMoneyKey, out this._unlockMoney);
            dict.TryGetInt(hpKey, out this._hp);
            dict.TryGetInt(nowStarsKey, out this._nowStars);
            dict.TryGetInt(exmoneyKey, out this._exmoney);
            dict.TryGetInt(moneyKey, out this._money);
            dict.TryGetFloat(TimeKey, out this._Time);
            dict.TryGetFloat(g3stKey, out this._g3st);
            dict.TryGetFloat(g2stKey, out this._g2st);
            dict.TryGetFloat(g1stKey, out this._g1st);
            dict.TryGetFloat(bestKey, out this._best);
            dict.TryGetString(showNameKey, out this._showName);
            dict.TryGetString(belongsceneKey, out this._belongscene);
            dict.TryGetVector3List(positionsKey, out positions);
            // Runs after the dictionary pass so the values read back through the manager overwrite
            // the ones just taken from the dictionary. Reversing the two steps would leave the
            // dictionary values in the fields.
            LoadFromSavedData(dataKey);
        }
        #endregion
    
        // Function that is called when the object is loaded. 
        // Looks to see if the data is already saved and uses that first
        public override void LoadFromSavedData(string dataKey)
        {
            // Each read passes the field's current value as the second argument. When called from
            // LoadFromDict, that value is the one just taken from the dictionary. The returned
            // value is assigned straight to the field, again without a save.
            this._key = dataKey;
            this._isunlcok = GDEDataManager.GetBool(this._key+"_"+isunlcokKey, this._isunlcok);
            this._unlockMoney = GDEDataManager.GetInt(this._key+"_"+unlockMoneyKey, this._unlockMoney);
            this._hp = GDEDataManager.GetInt(this._key+"_"+hpKey, this._hp);
            this._nowStars = GDEDataManager.GetInt(this._key+"_"+nowStarsKey, this._nowStars);
            this._exmoney = GDEDataManager.GetInt(this._key+"_"+exmoneyKey, this._exmoney);
            this._money = GDEDataManager.GetInt(this._key+"_"+moneyKey, this._money);
            this._Time = GDEDataManager.GetFloat(this._key+"_"+TimeKey, this._Time);
            this._g3st = GDEDataManager.GetFloat(this._key+"_"+g3stKey, this._g3st);
            this._g2st = GDEDataManager.GetFloat(this._key+"_"+g2stKey, this._g2st);
            this._g1st = GDEDataManager.GetFloat(this._key+"_"+g1stKey, this._g1st);
            this._best = GDEDataManager.GetFloat(this._key+"_"+bestKey, this._best);
            this._showName = GDEDataManager.GetString(this._key+"_"+showNameKey, this._showName);
            this._belongscene = GDEDataManager.GetString(this._key+"_"+belongsceneKey, this._belongscene);
            this.positions = GDEDataManager.GetVector3List(this._key+"_"+positionsKey, this.positions);
        }

        #region Reset Keys
        /// <summary>
        /// Restores the stored default for this one key, then fetches the item's dictionary and
        /// rereads only isunlcok from it. The other Reset_ methods below follow the same three
        /// steps for their own field. The field is written directly, so no SetBool call follows.
        /// </summary>
        public void Reset_isunlcok()
        {
            GDEDataManager.ResetToDefault(this._key, isunlcokKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetBool(isunlcokKey, out this._isunlcok);
        }
        public void Reset_unlockMoney()
        {
            GDEDataManager.ResetToDefault(this._key, unlockMoneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetInt(unlockMoneyKey, out this._unlockMoney);
        }
        public void Reset_hp()
        {
            GDEDataManager.ResetToDefault(this._key, hpKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetInt(hpKey, out this._hp);
        }
        public void Reset_nowStars()
        {
            GDEDataManager.ResetToDefault(this._key, nowStarsKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetInt(nowStarsKey, out this._nowStars);
        }
        public void Reset_exmoney()
        {
            GDEDataManager.ResetToDefault(this._key, exmoneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetInt(exmoneyKey, out this._exmoney);
        }
        public void Reset_money()
        {
            GDEDataManager.ResetToDefault(this._key, moneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetInt(moneyKey, out this._money);
        }
        public void Reset_Time()
        {
            GDEDataManager.ResetToDefault(this._key, TimeKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetFloat(TimeKey, out this._Time);
        }
        public void Reset_g3st()
        {
            GDEDataManager.ResetToDefault(this._key, g3stKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetFloat(g3stKey, out this._g3st);
        }
        public void Reset_g2st()
        {
            GDEDataManager.ResetToDefault(this._key, g2stKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetFloat(g2stKey, out this._g2st);
        }
        public void Reset_g1st()
        {
            GDEDataManager.ResetToDefault(this._key, g1stKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetFloat(g1stKey, out this._g1st);
        }
        public void Reset_best()
        {
            GDEDataManager.ResetToDefault(this._key, bestKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetFloat(bestKey, out this._best);
        }
        public void Reset_showName()
        {
            GDEDataManager.ResetToDefault(this._key, showNameKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetString(showNameKey, out this._showName);
        }
        public void Reset_belongscene()
        {
            GDEDataManager.ResetToDefault(this._key, belongsceneKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetString(belongsceneKey, out this._belongscene);
        }
        /// <summary>
        /// Uses the same steps as the other resets, here for the positions list, which is assigned
        /// through the out argument. Call Set_positions afterwards only if the restored list should
        /// be written again.
        /// </summary>
        public void Reset_positions()
        {
            GDEDataManager.ResetToDefault(this._key, positionsKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(this._key, out dict);
            dict.TryGetVector3List(positionsKey, out positions);
        }
        /// <summary>
        /// Restores all fourteen schema keys, each once, in an order different from the field
        /// order. It then reloads every field together instead of rereading them one by one.
        /// </summary>
        public void ResetAll()
        {
            GDEDataManager.ResetToDefault(this._key, isunlcokKey);
            GDEDataManager.ResetToDefault(this._key, showNameKey);
            GDEDataManager.ResetToDefault(this._key, belongsceneKey);
            GDEDataManager.ResetToDefault(this._key, unlockMoneyKey);
            GDEDataManager.ResetToDefault(this._key, TimeKey);
            GDEDataManager.ResetToDefault(this._key, g3stKey);
            GDEDataManager.ResetToDefault(this._key, g2stKey);
            GDEDataManager.ResetToDefault(this._key, g1stKey);
            GDEDataManager.ResetToDefault(this._key, hpKey);
            GDEDataManager.ResetToDefault(this._key, nowStarsKey);
            GDEDataManager.ResetToDefault(this._key, exmoneyKey);
            GDEDataManager.ResetToDefault(this._key, moneyKey);
            GDEDataManager.ResetToDefault(this._key, bestKey);
            GDEDataManager.ResetToDefault(this._key, positionsKey);
            
            Dictionary<string, object> dict;
            // Reloading through LoadFromDict refreshes every field from the dictionary and then
            // runs the saved-data pass again. If Get leaves dict null, only that saved-data pass
            // runs.
            GDEDataManager.Get(this._key, out dict);
            LoadFromDict(this._key, dict);
        }
        #endregion
    }
}
