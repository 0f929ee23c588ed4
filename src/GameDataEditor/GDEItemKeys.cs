/*
 * Holds the fixed string names of data items, grouped by kind: 40 levels, 8 cars, 120 car parts,
 * one user record and 4 scenes. Each field's value repeats the part of its name after the first
 * underscore, so code can name an item through a field instead of typing the string. Nothing here
 * is computed or read at run time. GDELevelDataData builds its saved entry names by joining its
 * key, an underscore and a property name. A level key such as "level2" therefore yields names like
 * "level2_hp".
 */
namespace GameDataEditor
{
    /// <summary>
    /// Holds only public static string fields and no methods. Because the fields are static and
    /// neither const nor readonly, any code can assign a new string at run time, and every later
    /// reader sees it. A changed key makes later lookups, and any saved entry names built from it,
    /// point at a different item.
    /// </summary>
    public class GDEItemKeys
    {
        #region LevelData Item Keys
        /// <summary>
        /// Level keys run from level1 through level40 with no gaps, one field per level. Used as a
        /// GDELevelDataData key, "level7" gives saved names such as "level7_best" and
        /// "level7_nowStars". If the string here were renamed, values saved earlier under the old
        /// name would no longer be found through that key.
        /// </summary>
        public static string LevelData_level1 = "level1";
        public static string LevelData_level2 = "level2";
        public static string LevelData_level3 = "level3";
        public static string LevelData_level4 = "level4";
        public static string LevelData_level5 = "level5";
        public static string LevelData_level6 = "level6";
        public static string LevelData_level7 = "level7";
        public static string LevelData_level8 = "level8";
        public static string LevelData_level9 = "level9";
        public static string LevelData_level10 = "level10";
        public static string LevelData_level11 = "level11";
        public static string LevelData_level12 = "level12";
        public static string LevelData_level13 = "level13";
        public static string LevelData_level14 = "level14";
        public static string LevelData_level15 = "level15";
        public static string LevelData_level16 = "level16";
        public static string LevelData_level17 = "level17";
        public static string LevelData_level18 = "level18";
        public static string LevelData_level19 = "level19";
        public static string LevelData_level20 = "level20";
        public static string LevelData_level21 = "level21";
        public static string LevelData_level22 = "level22";
        public static string LevelData_level23 = "level23";
        public static string LevelData_level24 = "level24";
        public static string LevelData_level25 = "level25";
        public static string LevelData_level26 = "level26";
        public static string LevelData_level27 = "level27";
        public static string LevelData_level28 = "level28";
        public static string LevelData_level29 = "level29";
        public static string LevelData_level30 = "level30";
        public static string LevelData_level31 = "level31";
        public static string LevelData_level32 = "level32";
        public static string LevelData_level33 = "level33";
        public static string LevelData_level34 = "level34";
        public static string LevelData_level35 = "level35";
        public static string LevelData_level36 = "level36";
        public static string LevelData_level37 = "level37";
        public static string LevelData_level38 = "level38";
        public static string LevelData_level39 = "level39";
        public static string LevelData_level40 = "level40";
        #endregion //LevelData Item Keys
        #region Car Item Keys
        /// <summary>
        /// Car keys: six numbered cars plus two gift cars. Each of these eight strings reappears as
        /// the prefix of fifteen part keys in the next group.
        /// </summary>
        public static string Car_car1 = "car1";
        public static string Car_car2 = "car2";
        public static string Car_car3 = "car3";
        public static string Car_car4 = "car4";
        public static string Car_car5 = "car5";
        public static string Car_car6 = "car6";
        /// <summary>
        /// The gift cars are named "giftcar" plus a number rather than continuing as car7 and car8.
        /// A loop that builds "car" plus an index therefore reaches only the first six car keys.
        /// </summary>
        public static string Car_giftcar1 = "giftcar1";
        public static string Car_giftcar2 = "giftcar2";
        #endregion //Car Item Keys
        #region Item Item Keys
        /// <summary>
        /// A part key is the car key, an underscore, a part word and an index from 1 to 5. There
        /// are three part words per car: Paint, Borad and Wheel. Eight cars times three words times
        /// five indices gives 120 fields. For example, car key "giftcar2" with Wheel and index 3
        /// gives "giftcar2_Wheel3".
        /// </summary>
        public static string Item_car1_Paint1 = "car1_Paint1";
        public static string Item_car1_Paint2 = "car1_Paint2";
        public static string Item_car1_Paint3 = "car1_Paint3";
        public static string Item_car1_Paint4 = "car1_Paint4";
        public static string Item_car1_Paint5 = "car1_Paint5";
        /// <summary>
        /// The Borad keys follow the Paint keys for each car and are spelled the same way in field
        /// name and value, so a search by either form finds the same entry.
        /// </summary>
        public static string Item_car1_Borad1 = "car1_Borad1";
        public static string Item_car1_Borad2 = "car1_Borad2";
        public static string Item_car1_Borad3 = "car1_Borad3";
        public static string Item_car1_Borad4 = "car1_Borad4";
        public static string Item_car1_Borad5 = "car1_Borad5";
        public static string Item_car1_Wheel1 = "car1_Wheel1";
        public static string Item_car1_Wheel2 = "car1_Wheel2";
        public static string Item_car1_Wheel3 = "car1_Wheel3";
        public static string Item_car1_Wheel4 = "car1_Wheel4";
        public static string Item_car1_Wheel5 = "car1_Wheel5";
        public static string Item_car2_Paint1 = "car2_Paint1";
        public static string Item_car2_Paint2 = "car2_Paint2";
        public static string Item_car2_Paint3 = "car2_Paint3";
        public static string Item_car2_Paint4 = "car2_Paint4";
        public static string Item_car2_Paint5 = "car2_Paint5";
        public static string Item_car2_Borad1 = "car2_Borad1";
        public static string Item_car2_Borad2 = "car2_Borad2";
        public static string Item_car2_Borad3 = "car2_Borad3";
        public static string Item_car2_Borad4 = "car2_Borad4";
        public static string Item_car2_Borad5 = "car2_Borad5";
        public static string Item_car2_Wheel1 = "car2_Wheel1";
        public static string Item_car2_Wheel2 = "car2_Wheel2";
        public static string Item_car2_Wheel3 = "car2_Wheel3";
        public static string Item_car2_Wheel4 = "car2_Wheel4";
        public static string Item_car2_Wheel5 = "car2_Wheel5";
        public static string Item_car3_Paint1 = "car3_Paint1";
        public static string Item_car3_Paint2 = "car3_Paint2";
        public static string Item_car3_Paint3 = "car3_Paint3";
        public static string Item_car3_Paint4 = "car3_Paint4";
        public static string Item_car3_Paint5 = "car3_Paint5";
        public static string Item_car3_Borad1 = "car3_Borad1";
        public static string Item_car3_Borad2 = "car3_Borad2";
        public static string Item_car3_Borad3 = "car3_Borad3";
        public static string Item_car3_Borad4 = "car3_Borad4";
        public static string Item_car3_Borad5 = "car3_Borad5";
        public static string Item_car3_Wheel1 = "car3_Wheel1";
        public static string Item_car3_Wheel2 = "car3_Wheel2";
        public static string Item_car3_Wheel3 = "car3_Wheel3";
        public static string Item_car3_Wheel4 = "car3_Wheel4";
        public static string Item_car3_Wheel5 = "car3_Wheel5";
        public static string Item_car4_Paint1 = "car4_Paint1";
        public static string Item_car4_Paint2 = "car4_Paint2";
        public static string Item_car4_Paint3 = "car4_Paint3";
        public static string Item_car4_Paint4 = "car4_Paint4";
        public static string Item_car4_Paint5 = "car4_Paint5";
        public static string Item_car4_Borad1 = "car4_Borad1";
        public static string Item_car4_Borad2 = "car4_Borad2";
        public static string Item_car4_Borad3 = "car4_Borad3";
        public static string Item_car4_Borad4 = "car4_Borad4";
        public static string Item_car4_Borad5 = "car4_Borad5";
        public static string Item_car4_Wheel1 = "car4_Wheel1";
        public static string Item_car4_Wheel2 = "car4_Wheel2";
        public static string Item_car4_Wheel3 = "car4_Wheel3";
        public static string Item_car4_Wheel4 = "car4_Wheel4";
        public static string Item_car4_Wheel5 = "car4_Wheel5";
        public static string Item_car5_Paint1 = "car5_Paint1";
        public static string Item_car5_Paint2 = "car5_Paint2";
        public static string Item_car5_Paint3 = "car5_Paint3";
        public static string Item_car5_Paint4 = "car5_Paint4";
        public static string Item_car5_Paint5 = "car5_Paint5";
        public static string Item_car5_Borad1 = "car5_Borad1";
        public static string Item_car5_Borad2 = "car5_Borad2";
        public static string Item_car5_Borad3 = "car5_Borad3";
        public static string Item_car5_Borad4 = "car5_Borad4";
        public static string Item_car5_Borad5 = "car5_Borad5";
        public static string Item_car5_Wheel1 = "car5_Wheel1";
        public static string Item_car5_Wheel2 = "car5_Wheel2";
        public static string Item_car5_Wheel3 = "car5_Wheel3";
        public static string Item_car5_Wheel4 = "car5_Wheel4";
        public static string Item_car5_Wheel5 = "car5_Wheel5";
        public static string Item_car6_Paint1 = "car6_Paint1";
        public static string Item_car6_Paint2 = "car6_Paint2";
        public static string Item_car6_Paint3 = "car6_Paint3";
        public static string Item_car6_Paint4 = "car6_Paint4";
        public static string Item_car6_Paint5 = "car6_Paint5";
        public static string Item_car6_Borad1 = "car6_Borad1";
        public static string Item_car6_Borad2 = "car6_Borad2";
        public static string Item_car6_Borad3 = "car6_Borad3";
        public static string Item_car6_Borad4 = "car6_Borad4";
        public static string Item_car6_Borad5 = "car6_Borad5";
        public static string Item_car6_Wheel1 = "car6_Wheel1";
        public static string Item_car6_Wheel2 = "car6_Wheel2";
        public static string Item_car6_Wheel3 = "car6_Wheel3";
        public static string Item_car6_Wheel4 = "car6_Wheel4";
        public static string Item_car6_Wheel5 = "car6_Wheel5";
        public static string Item_giftcar1_Paint1 = "giftcar1_Paint1";
        public static string Item_giftcar1_Paint2 = "giftcar1_Paint2";
        public static string Item_giftcar1_Paint3 = "giftcar1_Paint3";
        public static string Item_giftcar1_Paint4 = "giftcar1_Paint4";
        public static string Item_giftcar1_Paint5 = "giftcar1_Paint5";
        public static string Item_giftcar1_Borad1 = "giftcar1_Borad1";
        public static string Item_giftcar1_Borad2 = "giftcar1_Borad2";
        public static string Item_giftcar1_Borad3 = "giftcar1_Borad3";
        public static string Item_giftcar1_Borad4 = "giftcar1_Borad4";
        public static string Item_giftcar1_Borad5 = "giftcar1_Borad5";
        public static string Item_giftcar1_Wheel1 = "giftcar1_Wheel1";
        public static string Item_giftcar1_Wheel2 = "giftcar1_Wheel2";
        public static string Item_giftcar1_Wheel3 = "giftcar1_Wheel3";
        public static string Item_giftcar1_Wheel4 = "giftcar1_Wheel4";
        public static string Item_giftcar1_Wheel5 = "giftcar1_Wheel5";
        public static string Item_giftcar2_Paint1 = "giftcar2_Paint1";
        public static string Item_giftcar2_Paint2 = "giftcar2_Paint2";
        public static string Item_giftcar2_Paint3 = "giftcar2_Paint3";
        public static string Item_giftcar2_Paint4 = "giftcar2_Paint4";
        public static string Item_giftcar2_Paint5 = "giftcar2_Paint5";
        public static string Item_giftcar2_Borad1 = "giftcar2_Borad1";
        public static string Item_giftcar2_Borad2 = "giftcar2_Borad2";
        public static string Item_giftcar2_Borad3 = "giftcar2_Borad3";
        public static string Item_giftcar2_Borad4 = "giftcar2_Borad4";
        public static string Item_giftcar2_Borad5 = "giftcar2_Borad5";
        public static string Item_giftcar2_Wheel1 = "giftcar2_Wheel1";
        public static string Item_giftcar2_Wheel2 = "giftcar2_Wheel2";
        public static string Item_giftcar2_Wheel3 = "giftcar2_Wheel3";
        public static string Item_giftcar2_Wheel4 = "giftcar2_Wheel4";
        /// <summary>
        /// This is the last part key. Each car's fifteen keys appear together, in the same car
        /// order as the car keys above: car1 to car6, then giftcar1 and giftcar2.
        /// </summary>
        public static string Item_giftcar2_Wheel5 = "giftcar2_Wheel5";
        #endregion //Item Item Keys
        #region UserData Item Keys
        /// <summary>
        /// A single user record key. Unlike the other groups, its value has no numbered suffix and
        /// is the same as the group name.
        /// </summary>
        public static string UserData_UserData = "UserData";
        #endregion //UserData Item Keys
        #region SceneData Item Keys
        /// <summary>
        /// Scene keys scene1 through scene4, four in all, following the same name-plus-number
        /// pattern as the level keys.
        /// </summary>
        public static string SceneData_scene1 = "scene1";
        public static string SceneData_scene2 = "scene2";
        public static string SceneData_scene3 = "scene3";
        public static string SceneData_scene4 = "scene4";
        #endregion //SceneData Item Keys
    }
}
