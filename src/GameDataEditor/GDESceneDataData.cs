/*
 * Names a map scene by its item key; the schema has no fields that the scripts read.
 */
using System.Collections.Generic;
using GameDataEditor;

namespace GameDataEditor
{
    public class GDESceneDataData : IGDEData
    {
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            LoadFromSavedData(dataKey);
        }
    
        public override void LoadFromSavedData(string dataKey)
        {
            this._key = dataKey;
        }
    }
}
