/*
 * Keeps the hot-key table: a CHotKeysList holds one CLineKeysBase per function, identified by
 * module name and function name, plus a map from module name to display text. Each line holds one
 * or more CHKKeysBase key combinations. Bindings come in through AddSingleFun, or through
 * SetHandOperatorFunHotKeys, which registers fixed hand-operator functions under module
 * "HandOperator". A pressed combination is resolved back to its line with
 * GetSingleFun(CHKKeysBase), which compares combinations without regard to key order. Copy and
 * CopyTo clone lines and combinations list by list, and all three classes serialize through
 * ISerializable, writing a version tag first that the reading constructor uses to pick the field
 * layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Serialization;
using CoordSystem;

namespace Inspect_Model
{   
    /// <summary>
    /// The list of function lines plus the module display map, searched linearly by name, text or
    /// key combination.
    /// </summary>
    [Serializable]
    public class CHotKeysList : ISerializable
    {
        public CLineKeysBase this[int index]
        {
            get
            {
                return HotKeys[index];
            }
        }
        public int Count
        {
            get
            {
                return HotKeys.Count;
            }
        }
        /// <summary>
        /// Lines are kept in insertion order and every lookup scans from the front, returning the
        /// first match. When two lines share a key (module and function, text, or combination),
        /// only the earlier one is ever found.
        /// </summary>
        public List<CLineKeysBase> HotKeys { get; set; } = new List<CLineKeysBase>();
        /// <summary>
        /// Maps module name to display text. AddModuleList keeps the first text given for a name,
        /// and GetModuleType searches it backwards, by value.
        /// </summary>
        public Dictionary<string, string> ModuleDis = new Dictionary<string, string>();

        #region 构造以及常用成员函数
        public CHotKeysList() { }
        /// <summary>
        /// Non-generic enumerator so foreach works on the list directly; items come out typed as
        /// object, in list order.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (var hotKeys in HotKeys)
            {
                yield return hotKeys;
            }
        }

        /// <summary>
        /// 按照名称删除链接
        /// </summary>
        /// <param name="sName">链接名称</param>
        /// <returns>返回执行结果</returns>
        public int DeleteKeysByName(string sName)
        {
            // Removes every line whose function name matches, in any module; the result is 0
            // whether or not anything was removed.
            HotKeys.RemoveAll(hotKeys => hotKeys.sFunctionName == sName);

            return 0;
        }

        /// <summary>
        /// 按照名称添加链接
        /// </summary>
        /// <param name="sName">链接名称</param>
        /// <returns></returns>
        public int AddKeysByName(string sName)
        {
            return 0;
        }

        /// <summary>
        /// 添加单个功能键组合
        /// </summary>
        /// <param name="moduleName"></param>
        /// <param name="modulText"></param>
        /// <param name="sFunctionName"></param>
        /// <param name="text"></param>
        /// <param name="cHKs"></param>
        /// <returns></returns>
        public bool AddSingleFun(string moduleName, string modulText, string sFunctionName, string text, List<CHKKeysBase> cHKs)
        {
            // A null or empty display text rejects the call before anything changes, so neither
            // HotKeys nor ModuleDis is touched.
            if (string.IsNullOrEmpty(text))
            {
                return false;
            }
            // Lines are unique per module and function name. An existing line only has its
            // combinations replaced, so a new text passed for it is ignored.
            CLineKeysBase curKey = GetSingleFun(moduleName, sFunctionName);
            if (curKey == null)
            {
                // For a new line, a null cHKs leaves the constructor's empty list in place.
                CLineKeysBase kbn = new CLineKeysBase(moduleName, sFunctionName, cHKs, text);
              
                HotKeys.Add(kbn);
            }
            else
            {
                // A null list becomes an empty one so cHKeys on an existing line is never set to
                // null; IsExistID and RemoveHotKey read cHKeys.Count without a null check.
                if (cHKs == null)
                {
                    cHKs = new List<CHKKeysBase>();
                }
                // The caller's list is stored by reference, so later changes the caller makes to
                // it show up in this line.
                curKey.cHKeys = cHKs;
            }

            // Runs for both new and updated lines; a module already in the map keeps its first
            // text.
            AddModuleList(moduleName, modulText);
            return true;
        }

        /// <summary>
        /// Maps each hand-operator enum value to a fixed function name and display text, then
        /// either rebinds the line or registers it once with a single Alt+Control+Shift+cKeys
        /// combination. A value not handled by the switch leaves sFunName and txt empty, so the
        /// register path is refused by AddSingleFun's empty-text check. The method returns true in
        /// every case.
        /// </summary>
        public bool SetHandOperatorFunHotKeys(enumHandOperatorType eHandOperatorType, Keys cKeys, bool bIsUpdate = false)
        {
            string sFunName = "";
            string txt = "";
            switch (eHandOperatorType)
            {
                case enumHandOperatorType.Fun_AddMovePnt:
                    sFunName = "AddMovePoint";
                    txt = "插入点";
                    break;
                case enumHandOperatorType.Fun_JudgeEleType:
                    sFunName = "JudgeGeoType";
                    txt = "模糊识别";
                    break;
                case enumHandOperatorType.Fun_DeleteMeaPoint:
                    sFunName = "DeleteMeasurePoint";
                    txt = "删除测点";
                    break;
                case enumHandOperatorType.Fun_Apply:
                    sFunName = "Apply";
                    txt = "应用";
                    break;
                case enumHandOperatorType.Fun_MakeJoy:
                    sFunName = "MakeJoyEnable";
                    txt = "使能";
                    break;
                case enumHandOperatorType.Fun_F1:
                    sFunName = "KeyFuncF1";
                    txt = "坐标系";
                    break;
                case enumHandOperatorType.Fun_F2:
                    sFunName = "KeyFuncF2";
                    txt = "构造";
                    break;
                case enumHandOperatorType.Fun_F3:
                    sFunName = "KeyFuncF3";
                    txt = "距离";
                    break;
                case enumHandOperatorType.Fun_F4:
                    sFunName = "KeyFuncF4";
                    txt = "overide";
                    break;
                case enumHandOperatorType.Fun_F5:
                    sFunName = "KeyFuncF5";
                    txt = "测头1";
                    break;
                case enumHandOperatorType.Fun_F6:
                    sFunName = "KeyFuncF6";
                    txt = "测头2";
                    break;
                case enumHandOperatorType.Fun_F7:
                    sFunName = "KeyFuncF7";
                    txt = "测头3";
                    break;
                case enumHandOperatorType.Fun_F8:
                    sFunName = "KeyFuncF8";
                    txt = "运行程序";
                    break;
                default:
                    break;
            }

            // The update path looks the line up by function name alone, in any module, and
            // replaces its combinations. The default path only adds a line when none exists yet.
            if (bIsUpdate)
            {
                UpdateHandOperatorFunByName(sFunName, cKeys);
            }
            else
            {
                // 已注册的功能保留原有组合键
                CLineKeysBase curKey = GetSingleFun("HandOperator", sFunName);
                if (curKey == null)
                {
                    List<CHKKeysBase> curList = new List<CHKKeysBase>();
                    // CHKKeysBase(true) starts with Alt, Control and Shift. For cKeys = Keys.F1
                    // the stored combination is therefore [Alt, Control, Shift, F1], which
                    // GetDisValue shows as Alt+Ctrl+Shift+F1.
                    CHKKeysBase cHKeysBase = new CHKKeysBase(true);
                    cHKeysBase.Add(cKeys);
                    curList.Add(cHKeysBase);
                    AddSingleFun("HandOperator", "手操器", sFunName, txt, curList);
                }
            }


            return true;
        }

        /// <summary>
        /// Replaces all combinations of the first line with this function name by one
        /// Alt+Control+Shift+cNewKeys combination. Returns 0 on success and -1 when no line has
        /// that name; unlike AddSingleFun, it leaves ModuleDis alone.
        /// </summary>
        private int UpdateHandOperatorFunByName(string sName, Keys cNewKeys)
        {
            CLineKeysBase curLine = GetSingleFunByName(sName);
            if (curLine != null)
            {
                CHKKeysBase kBase = new CHKKeysBase(true);
                kBase.Add(cNewKeys);
                if (0 < curLine.cHKeys.Count)
                {
                    curLine.Clear();
                }
                curLine.cHKeys.Add(kBase);
                return 0;
            }
            return -1;
        }



        /// <summary>
        /// First text wins: a repeated module name is skipped instead of overwriting it, and
        /// without this check Dictionary.Add would throw on the duplicate key.
        /// </summary>
        public void AddModuleList(string moduleName, string moduleText)
        {
            if (!ModuleDis.ContainsKey(moduleName))
            {
                ModuleDis.Add(moduleName, moduleText);
            }
        }


        #endregion

        #region 成员函数
        /// <summary>
        /// Appends without AddSingleFun's uniqueness check or module registration, so two lines
        /// with the same module and function name can end up in the list.
        /// </summary>
        public void Add(CLineKeysBase ThisObj)
        {
            HotKeys.Add(ThisObj);
        }
        public void Remove(CLineKeysBase ThisObj)
        {
            HotKeys.Remove(ThisObj);
        }
        public void RemoveAt(int index)
        {
            HotKeys.RemoveAt(index);
        }
        /// <summary>
        /// Empties the module map as well as the lines, unlike CLineKeysBase.Clear, which only
        /// drops combinations.
        /// </summary>
        public void Clear()
        {
            ModuleDis.Clear();
            HotKeys.Clear();
        }
        /// <summary>
        /// Deep copy: each line goes through CLineKeysBase.Copy, which clones every combination,
        /// and the module map goes into a new dictionary. A line whose cHKeys is null copies as
        /// null and is still added.
        /// </summary>
        public CHotKeysList Copy()
        {
            CHotKeysList cList = new CHotKeysList();
            cList.HotKeys = new List<CLineKeysBase>();
            cList.ModuleDis = new Dictionary<string, string>(ModuleDis);
            for (int i = 0; i < HotKeys.Count; i++)
            {
                cList.Add(HotKeys[i].Copy()); 
            }
            return cList;
        }

        /// <summary>
        /// Appends clones to the target without clearing it first, so a non-empty target keeps its
        /// own lines and can gain lines with the same names. For the module map, the target's
        /// existing texts win because AddModuleList skips names it already has.
        /// </summary>
        public void CopyTo(CHotKeysList cHotKeysList)
        {
            for (int i = 0; i < HotKeys.Count; i++)
            {
                cHotKeysList.Add(HotKeys[i].Copy());
            }

            for (int i = 0; i < ModuleDis.Count; i++)
            {
                cHotKeysList.AddModuleList(ModuleDis.ElementAt(i).Key, ModuleDis.ElementAt(i).Value);
            }
        }

        /// <summary>
        /// Returns the function name of the first line holding a combination whose GetID equals ID,
        /// or an empty string when none does.
        /// </summary>
        public string IsExistID(int ID)
        {
            for (int i = 0; i < HotKeys.Count; i++)
            {
                if (HotKeys[i].IsExistID(ID))
                {
                    return HotKeys[i].sFunctionName;
                }
            }

            return "";
        }

        /// <summary>
        /// Reverse lookup from display text to module name. If two modules share a text, the one
        /// enumerated first wins; an unknown text gives an empty string.
        /// </summary>
        public string GetModuleType(string text)
        {
            foreach (var item in ModuleDis)
            {
                if (item.Value == text)
                {
                    return item.Key;
                }
            }

            return "";
        }

        /// <summary>
        /// 按照模块显示名称获取功能文字列表
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public List<string> GetFunNameByModule(string text)
        {
            // An unknown display text gives module name "", so only lines whose module name is
            // empty are collected.
            string sMName = GetModuleType(text);
            List<string> curList = new List<string>();
            for (int i = 0; i < HotKeys.Count; i++)
            {
                if (HotKeys[i].sModuleName == sMName)
                {
                    curList.Add(HotKeys[i].sText);
                }
            }

            return curList;
        }

        /// <summary>
        /// 按照模块名称和功能名称查找CHK_LineBase
        /// </summary>
        /// <param name="moduleName"></param>
        /// <param name="funName"></param>
        /// <returns></returns>
        public CLineKeysBase GetSingleFun(string moduleName, string funName)
        {
            for (int i = 0; i < HotKeys.Count; i++)
            {
                // Both names must match exactly, using case-sensitive ordinal string equality.
                if (HotKeys[i].sModuleName == moduleName && HotKeys[i].sFunctionName == funName)
                {
                    return HotKeys[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Matches on function name only, so the first line with that name in any module is
        /// returned.
        /// </summary>
        public CLineKeysBase GetSingleFunByName(string name)
        {
            for (int i = 0; i < HotKeys.Count; i++)
            {
                if (HotKeys[i].sFunctionName == name)
                {
                    return HotKeys[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 按照文字信息查找功能名称
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public CLineKeysBase GetSingleFun(string text)
        {
            for (int i = 0; i < HotKeys.Count; i++)
            {
                if (HotKeys[i].sText == text)
                {
                    return HotKeys[i];
                }
            }

            return null;
        }

        /// <summary>
        /// 按照Key组合查找对应的功能名称
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public CLineKeysBase GetSingleFun(CHKKeysBase key)
        {
            if (key == null)
            {
                return null;
            }

            if (HotKeys == null || HotKeys.Count <= 0)
            {
                return null;
            }

            // Matching is by key set, not order. For example, Ctrl+Alt+Shift+F3 read by
            // GetComKeysValue gives [Control, Alt, Shift, F3], which matches the [Alt, Control,
            // Shift, F3] that SetHandOperatorFunHotKeys stores for F3.
            for (int i = 0; i < HotKeys.Count; i++)
            {
                if (HotKeys[i].FindSameHotkeys(key))
                {
                    return HotKeys[i];
                }
            }

            return null;
        }
        #endregion

        #region 序列化
        /// <summary>
        /// Version tag written first by GetObjectData. Value 1 marks the layout that stores
        /// ModuleDis as one dictionary; 2022_01 (the integer 202201) marks the layout that stores
        /// it as parallel key and value lists.
        /// </summary>
        private enum enumModuleKeysBase_Ver
        {
            versionNum_201902 = 1, //版本号2019年02月
            versionNum_202201 = 2022_01,
        }


        /// <summary>
        /// Runs after the field initializers, so HotKeys and ModuleDis start as empty collections,
        /// and an unknown tag leaves them that way.
        /// </summary>
        protected CHotKeysList(SerializationInfo info, StreamingContext context)
        {
            var val = info.GetValue("enumModuleKeysBase_Ver", typeof(enumModuleKeysBase_Ver));
            if (val != null)
            {
                if (val is enumModuleKeysBase_Ver enumVer)
                {

                    switch (enumVer)
                    {
                        // Old layout: the whole dictionary was stored as a single value.
                        case enumModuleKeysBase_Ver.versionNum_201902:
                            {
                                ModuleDis = (Dictionary<string, string>)info.GetValue("ModuleDis", typeof(Dictionary<string,string>));
                                HotKeys = (List<CLineKeysBase>)info.GetValue("HotKeys", typeof(List<CLineKeysBase>));
                                break;
                            }
                        case enumModuleKeysBase_Ver.versionNum_202201:
                            {
                                HotKeys = (List<CLineKeysBase>)info.GetValue("HotKeys", typeof(List<CLineKeysBase>));
                               
                                ModuleDis.Clear();
                                List<string> sKeyList = (List<string>)info.GetValue("sKey", typeof(List<string>));
                                List<string> sValList = (List<string>)info.GetValue("sVal", typeof(List<string>));
                                // Keys pair with values by index. When the two list lengths
                                // differ, no pair is added and ModuleDis stays empty.
                                if (sKeyList.Count == sValList.Count)
                                {
                                    for (int i = 0; i < sKeyList.Count; i++)
                                    {
                                        ModuleDis.Add(sKeyList[i], sValList[i]);
                                    }
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            
        }

        /// <summary>
        /// Always writes the newest tag, so data saved here is read back through the parallel-list
        /// branch. Keys and Values come from the same unmodified dictionary, so their index orders
        /// line up.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumModuleKeysBase_Ver", enumModuleKeysBase_Ver.versionNum_202201);
            info.AddValue("HotKeys", HotKeys);

            List<string> sKeyList = ModuleDis.Keys.ToList<string>();
            List<string> sValList = ModuleDis.Values.ToList<string>();
            info.AddValue("sKey", sKeyList);
            info.AddValue("sVal", sValList);
        }
        #endregion
    }

    #region CLineKeysBase
    /// <summary>
    /// 功能行链接基类
    /// </summary>
    [Serializable]
    public class CLineKeysBase : ISerializable
    {
        #region 成员变量属性
        /// <summary>
        /// sModuleName and sFunctionName together identify a line in CHotKeysList; sText is the
        /// display text that GetSingleFun(string) searches.
        /// </summary>
        public string sModuleName { get; set; } = "";
        public string sFunctionName { get; set; } = "";
        public string sText { get; set; } = "";

        /// <summary>
        /// Alternative combinations for the same function; FindSameHotkeys succeeds if any one of
        /// them matches.
        /// </summary>
        public List<CHKKeysBase> cHKeys { get; set; } = new List<CHKKeysBase>();
        #endregion

        #region 构造函数
        /// <summary>
        /// A null cHKs keeps the initializer's empty list, and a null or empty name keeps sText as
        /// "". A non-null cHKs is stored by reference.
        /// </summary>
        public CLineKeysBase(string mName, string fName, List<CHKKeysBase> cHKs, string name)
        {
            this.sModuleName = mName;
            this.sFunctionName = fName;
            if (cHKs != null)
            {
                this.cHKeys = cHKs;
            }

            if (!string.IsNullOrEmpty(name))
            {
                this.sText = name;
            }
        }
        #endregion

        #region 成员函数
        #region public
        public CHKKeysBase this[int index]
        {
            get
            {
                return cHKeys[index];
            }
        }

        public int Count
        {
            get
            {
                return cHKeys.Count;
            }
        }

        public void Add(CHKKeysBase ThisObj)
        {
            cHKeys.Add(ThisObj);
        }
        public void Remove(CHKKeysBase ThisObj)
        {
            cHKeys.Remove(ThisObj);
        }

        public void RemoveAt(int index)
        {
            cHKeys.RemoveAt(index);
        }

        public void Clear()
        {
            cHKeys.Clear();
        }


        /// <summary>
        /// 按照组合名称删除hotKeys
        /// </summary>
        /// <param name="DisValue"></param>
        /// <returns></returns>
        public bool RemoveHotKey(string DisValue)
        {
            // Compares display strings from GetDisValue, so the text must follow the stored key
            // order, e.g. "Alt+Ctrl+Shift+F1" for a hand-operator line. Only the first match is
            // removed.
            for (int i = 0; i < cHKeys.Count; i++)
            {
                if (cHKeys[i].GetDisValue() == DisValue)
                {
                    cHKeys.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        public CLineKeysBase Copy()
        {
            // A null cHKeys makes the copy null. Otherwise the result has the same names and text
            // and a clone of each combination made by CHKKeysBase.Copy.
            if (cHKeys == null)
            {
                return null;
            }
            CLineKeysBase cKey = new CLineKeysBase(sModuleName, sFunctionName, null, sText);
            cKey.cHKeys = new List<CHKKeysBase>();
            for (int i = 0; i < cHKeys.Count; i++)
            {
                cKey.Add(cHKeys[i].Copy());
            }

            return cKey;
        }


        /// <summary> 查找当前是否有相同组合的键
        /// </summary>
        /// <param name="keysBase">当前要查询的组合键</param>
        /// <returns>查询结果</returns>
        public bool FindSameHotkeys(CHKKeysBase keysBase)
        {
            // Returns true as soon as one stored combination has the same key set as keysBase; an
            // empty line or a null keysBase never matches.
            if (cHKeys == null || cHKeys.Count <= 0)
            {
                return false;
            }

            if (keysBase == null)
            {
                return false;
            }

            for (int i = 0; i < cHKeys.Count; i++)
            {
                if (keysBase.IsSameHotkeys(cHKeys[i]))
                {
                    return true;
                }
            }


            return false;
        }


        /// <summary>
        /// 判断是否存在于里面
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool IsExistID(int ID)
        {
            // Compares GetID values, not key sets. [Control, A] gives "13107265" and [A, Control]
            // gives "65131072", so the two differ here even though IsSameHotkeys treats them as
            // equal.
            for (int i = 0; i < cHKeys.Count; i++)
            {
                if(cHKeys[i].GetID() == ID)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
        #endregion


        #region 序列化
        private enum enumLineKeysBase_Ver
        {
            versionNum_201902 = 1, //版本号2019年02月
        }


        /// <summary>
        /// An unknown tag leaves the initializer defaults: empty strings and an empty cHKeys list.
        /// </summary>
        protected CLineKeysBase(SerializationInfo info, StreamingContext context)
        {
            var val = info.GetValue("enumLineKeysBase_Ver", typeof(enumLineKeysBase_Ver));
            if (val != null)
            {
                if (val is enumLineKeysBase_Ver enumVer)
                {
                    switch (enumVer)
                    {
                        case enumLineKeysBase_Ver.versionNum_201902:
                            {
                                this.sModuleName = (string)info.GetValue("sModuleName", typeof(string));
                                this.sFunctionName = (string)info.GetValue("sFunctionName", typeof(string));
                                this.sText = (string)info.GetValue("sText", typeof(string));
                                this.cHKeys = (List<CHKKeysBase>)info.GetValue("cHKeys", typeof(List<CHKKeysBase>));

                                break;
                            }
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The tag is written first, and the key names must stay identical to those the constructor
        /// above reads.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumLineKeysBase_Ver", enumLineKeysBase_Ver.versionNum_201902);


            info.AddValue("sModuleName", sModuleName);
            info.AddValue("sFunctionName", sFunctionName);
            info.AddValue("sText", sText);


            info.AddValue("cHKeys", cHKeys);
        }
        #endregion
    }

    #endregion

    #region CHKKeysBase
    /// <summary>
    /// One key combination stored as a list of Keys values, with modifiers as separate entries.
    /// List order affects GetDisValue and GetID but not IsSameHotkeys or GetKeys.
    /// </summary>
    [Serializable]
    public class CHKKeysBase : ISerializable
    {
        #region 成员变量属性
        List<Keys> keys { get; set; } = new List<Keys>();

        #endregion


        #region 构造函数
        /// <summary>
        /// bSetSpecialKeys prefills Alt, Control and Shift in that order, which is how CHotKeysList
        /// builds every hand-operator combination.
        /// </summary>
        public CHKKeysBase(bool bSetSpecialKeys = false)
        {
            DefaultData();

            if (bSetSpecialKeys)
            {
                keys.Add(Keys.Alt);
                keys.Add(Keys.Control);
                keys.Add(Keys.Shift);
            }
            
        }


        #endregion

        #region 成员函数

        #region public
        public void DefaultData()
        {
            keys.Clear();
        }


        public Keys this[int index]
        {
            get
            {
                return keys[index];
            }
        }

        public int Count
        {
            get
            {
                return keys.Count;
            }
        }

        public void Add(Keys ThisObj)
        {
            keys.Add(ThisObj);
        }

        public void Remove(Keys ThisObj)
        {
            keys.Remove(ThisObj);
        }

        /// <summary>
        /// Replaces the whole combination, modifiers included, with one value; after
        /// Update(Keys.F1) the list holds only F1.
        /// </summary>
        public void Update(Keys cNewKeys)
        {
            keys.Clear();
            keys.Add(cNewKeys);
        }

        public bool IsExist(Keys key)
        {
            if (keys == null)
            {
                return false;
            }

            for (int i = 0; i < keys.Count; i++)
            {
                if(keys[i] == key)
                {
                    return true;
                }
            }

            return false;
        }

        public void RemoveAt(int index)
        {
            keys.RemoveAt(index);
        }

        public void Clear()
        {
            keys.Clear();
        }

        /// <summary>
        /// new CHKKeysBase() starts empty, and its list is then replaced with a new list of the
        /// same values, so the copy shares no list with this one.
        /// </summary>
        public CHKKeysBase Copy()
        {
            CHKKeysBase cKeyBase = new CHKKeysBase();
            cKeyBase.keys = new List<Keys>(keys);
            return cKeyBase;
        }

        /// <summary>
        /// A match needs equal counts and every key of this list present in the other, so order is
        /// ignored: [Control, Alt, F3] matches [Alt, Control, F3].
        /// </summary>
        public bool IsSameHotkeys(CHKKeysBase keysBase)
        {
            if (keys == null || keysBase == null)
            {
                return false;
            }

            if (keys.Count != keysBase.Count)
            {
                return false;
            }

            for(int i = 0; i < keys.Count;i++)
            {
                if (!keysBase.IsExist(keys[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Joins display names with "+" in list order, e.g. [Alt, Control, Shift, F1] gives
        /// "Alt+Ctrl+Shift+F1"; an empty list gives "".
        /// </summary>
        public string GetDisValue()
        {
            string sName = "";

            for (int i = 0; i < keys.Count; i++)
            {
                string val = HotKey.GetKeyDisValue(keys[i]);
                if (string.IsNullOrEmpty(sName))
                {
                    sName = val;
                }
                else
                {
                    sName += "+" + val;
                }
            }
            
            return sName;
        }

        /// <summary>
        /// Concatenates each key's integer code as decimal digits in list order and passes the text
        /// to CPubData.ToInt. For [Control, A] the codes are 131072 and 65, giving "13107265".
        /// </summary>
        public int GetID()
        {
            string info = "";
            for (int i = 0; i < keys.Count; i++)
            {
                info += (int)keys[i];
            }

            return CPubData.ToInt(info);
        }

        /// <summary>
        /// ORs the entries into one Keys flag value, e.g. Control | A = 131072 + 65 = 131137; a
        /// null or empty list gives Keys.None.
        /// </summary>
        public Keys GetKeys()
        {
            if (keys == null)
            {
                return Keys.None;
            }
            if (keys.Count <= 0)
            {
                return Keys.None;
            }

            Keys key = Keys.None;

            for (int i = 0; i < keys.Count; i++)
            {
                if (i == 0)
                {
                    key = keys[i];
                }
                else
                {
                    key |= keys[i];
                }
            }

            return key;
        }
        #endregion

        #endregion

        #region 储存对象
        private enum enumHKKeysBase_Ver
        {
            versionNum_201902 = 1, //版本号2019年02月
        }


        /// <summary>
        /// An unknown tag skips the read, leaving the empty list from the initializer.
        /// </summary>
        protected CHKKeysBase(SerializationInfo info, StreamingContext context)
        {
            var val = info.GetValue("enumHKKeysBase_Ver", typeof(enumHKKeysBase_Ver));
            if (val != null)
            {
                if (val is enumHKKeysBase_Ver enumVer)
                {

                    switch (enumVer)
                    {
                        case enumHKKeysBase_Ver.versionNum_201902:
                            {
                                this.keys = (List<Keys>)info.GetValue("keys", typeof(List<Keys>));

                                break;
                            }
                        default:
                            break;
                    }

                }

            }

        }

        /// <summary>
        /// The key name "keys" must match the one the constructor above reads.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumHKKeysBase_Ver", enumHKKeysBase_Ver.versionNum_201902);


            info.AddValue("keys", keys);




        }
        #endregion
    }
    #endregion
}
