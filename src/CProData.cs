/*
 * Keeps a catalogue of program node types. It holds a list of CProDataBase entries, one per
 * enumProgNodeType built by Reset, and NameList, a key-to-display-name dictionary that supplies
 * each entry's name. Reset fills NameList with default names and hands it to the language
 * interface. Only after that does it create the entries, because AddProBase reads each name from
 * NameList through GetName. GetProData finds an entry by type, and Copy builds a separate
 * catalogue. Serialization goes through ISerializable and writes a version tag, the list and the
 * dictionary under fixed string keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CProData : ISerializable
    {
		#region 序列化
		#region 私有结构体/枚举、变量区
		/// <summary>
		/// Version tags written into the stream. The deserializing constructor reads fields only
		/// for a tag it has a case for, so a new format needs a member here and a matching case
		/// there.
		/// </summary>
		private enum eProData_Ver
		{
			versionNum_201902 = 201902,//初始版本
		}
		#endregion

		#region 公共函数区

		#region 成员区

		#endregion
		#endregion


		#region 加密保存
		/// <summary>
		/// Runs instead of the public constructor on deserialization, so Reset is not called and
		/// both fields start null. They are filled only when the stored tag is versionNum_201902; a
		/// tag with no case leaves them null. SerializationInfo.GetValue throws when a key is
		/// absent, so a stream without "eProData_Ver" fails here.
		/// </summary>
		protected CProData(SerializationInfo info, StreamingContext context)
		{
			Object objVer = info.GetValue("eProData_Ver", typeof(eProData_Ver));
			if (objVer != null)
			{
				if (objVer is eProData_Ver)
				{
					eProData_Ver ver = (eProData_Ver)objVer;
					switch (ver)
					{
						case eProData_Ver.versionNum_201902:
							{
								// These key strings must match the ones GetObjectData writes
								// exactly, or GetValue throws.
								cProDatas = (List<CProDataBase>)info.GetValue("cProDatas", typeof(List<CProDataBase>));
								NameList = (Dictionary<string, string>)info.GetValue("NameList", typeof(Dictionary<string, string>));								
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Always writes the current tag first. The three keys here are what the deserializing
		/// constructor reads back. It is virtual, so a derived class can add values of its own.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("eProData_Ver", eProData_Ver.versionNum_201902);//版本
			info.AddValue("cProDatas", cProDatas);
			info.AddValue("NameList", NameList);
		}
		#endregion
		#endregion
		/// <summary>
		/// Node entries in the order they were added. Reset adds one per supported type, but
		/// AddProBase does not check for duplicates.
		/// </summary>
		public List<CProDataBase> cProDatas;
        /// <summary>
        /// Maps a fixed key such as "NGoTo" to the name shown for that node. The language interface
        /// may replace the values.
        /// </summary>
        public Dictionary<string, string> NameList;

        /// <summary>
        /// Builds the default catalogue by running Reset.
        /// </summary>
        public CProData()
        {
            Reset();
        }
        /// <summary>
        /// Discards any existing entries and names and rebuilds both. NameList is filled and passed
        /// to the language interface before any AddProBase call, so the entries take names from the
        /// resulting dictionary rather than from the hard-coded defaults.
        /// </summary>
        public void Reset()
        {
            cProDatas = new List<CProDataBase>();
            NameList = new Dictionary<string, string>();
            // Dictionary.Add throws on a repeated key, so each key may appear only once here. Each
            // key must also match the one AddProBase passes to GetName for its type.
            NameList.Add("NGroup", "组");
            NameList.Add("NCustom", "未知");
            NameList.Add("NSubPcs", "加载坐标系");
            NameList.Add("NMeaMode", "手动/DCC模式");
            NameList.Add("NSetProbeFile", "加载测头");
            NameList.Add("NSetProbeAngle", "设置活动测头");
            NameList.Add("NGoTo", "移动点");
            NameList.Add("NView", "视图");
            NameList.Add("NSafePlane", "安全平面");
            NameList.Add("NGoToSafePlane", "移动安全平面");
            NameList.Add("NIf", "If");
            NameList.Add("NElse", "Else");
            NameList.Add("NEndIf", "EndIf");
            NameList.Add("NRepeat", "Repeat");
            NameList.Add("NUntil", "Until");
            NameList.Add("NFor", "For");
            NameList.Add("NNext", "Next");
            NameList.Add("NDisplay", "提示信息");
            NameList.Add("NBaseEle", "基准元素");
            NameList.Add("NGoToPare", "运动参数");
            NameList.Add("NPtMeasPar", "探测参数");
            NameList.Add("NClearResult", "清除报告");
            NameList.Add("NElectrodePar", "电极参数");
            NameList.Add("NReportOutput", "报告输出");
            
            // NameList is passed by ref, so the dictionary used afterwards may be one the language
            // interface assigns. Whatever entries it holds then feed the entry names created
            // below.
            CPubData.LanguageInterface.SetDictLanguage(enumModuleName.InspectUI.ToString(),
                "TreeView_NameList", ref NameList, CPubData.bIsWriteXml);

            // List order follows these calls, not the switch order in AddProBase; here BaseEle
            // comes after PtMeasPar. GetProData returns the first match, so order only affects
            // lookup if a type is added twice.
            AddProBase(enumProgNodeType.Node_Group);
            AddProBase(enumProgNodeType.Custom);
            AddProBase(enumProgNodeType.PCS);
            AddProBase(enumProgNodeType.Mode);
            AddProBase(enumProgNodeType.Probe_File);
            AddProBase(enumProgNodeType.Probe_Angle);
            AddProBase(enumProgNodeType.GoTo);
            AddProBase(enumProgNodeType.View);
            AddProBase(enumProgNodeType.SafePlane);
            AddProBase(enumProgNodeType.GoToSafePlane);
            AddProBase(enumProgNodeType.If);
            AddProBase(enumProgNodeType.Else);
            AddProBase(enumProgNodeType.EndIf);
            AddProBase(enumProgNodeType.Repeat);
            AddProBase(enumProgNodeType.Until);
            AddProBase(enumProgNodeType.For);
            AddProBase(enumProgNodeType.Next);
            AddProBase(enumProgNodeType.Display);
            AddProBase(enumProgNodeType.GoToPar);
            AddProBase(enumProgNodeType.PtMeasPar);
            AddProBase(enumProgNodeType.BaseEle);
            AddProBase(enumProgNodeType.ClearResult);
            AddProBase(enumProgNodeType.ElectrodePar);            
            AddProBase(enumProgNodeType.ReportOutput);
        }
        /// <summary>
        /// Creates one entry for the given type, named through GetName with that type's key and
        /// default. It appends the entry to cProDatas and returns it. A type with no case adds
        /// nothing and returns null. Every call appends a new entry, even when that type is already
        /// in the list.
        /// </summary>
        public CProDataBase AddProBase(enumProgNodeType eProgType)
        {
            CProDataBase cProData = null;
            switch (eProgType)
            {
                case enumProgNodeType.Node_Group:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NGroup", "组"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Custom:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NCustom", "未知"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.PCS:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NSubPcs", "加载坐标系"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Mode:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NMeaMode", "手动/DCC模式"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Probe_File:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NSetProbeFile", "加载测头"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Probe_Angle:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NSetProbeAngle", "设置活动测头"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.GoTo:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NGoTo", "移动点"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.View:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NView", "视图"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.SafePlane:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NSafePlane", "安全平面"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.GoToSafePlane:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NGoToSafePlane", "移动安全平面"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.ReportOutput:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NReportOutput", "报告输出"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.If:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NIf", "If"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Else:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NElse", "Else"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.EndIf:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NEndIf", "EndIf"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Repeat:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NRepeat", "Repeat"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Until:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NUntil", "Until"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.For:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NFor", "For"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Next:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NNext", "Next"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.Display:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NDisplay", "提示信息"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.BaseEle:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NBaseEle", "基准元素"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.GoToPar:
                    {
                        // The key for GoToPar is "NGoTopare" as it stands in Reset. If one
                        // spelling changes without the other, GetName stores the default under the
                        // new key and the localized name is not used.
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NGoToPare", "运动参数"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.PtMeasPar:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NPtMeasPar", "探测参数"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.ClearResult:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NClearResult", "清除报告"));
                        cProDatas.Add(cProData);
                    }
                    break;
                case enumProgNodeType.ElectrodePar:
                    {
                        cProData = new CProDataBase(eProgType, GetName(NameList, "NElectrodePar", "电极参数"));
                        cProDatas.Add(cProData);
                    }
                    break;                
            }
            return cProData;
        }
        /// <summary>
        /// Linear search that returns the first entry whose eProgType equals eProg, or null if none
        /// does. A null list, as left by deserializing an unknown version, is replaced by an empty
        /// one, so the call then returns null rather than throwing.
        /// </summary>
        public CProDataBase GetProData(enumProgNodeType eProg)
        {
            if (cProDatas == null)
            {
                cProDatas = new List<CProDataBase>();
            }
            for (int i = 0; i < cProDatas.Count; i++)
            {
                CProDataBase cProData = cProDatas[i];
                if (cProData.eProgType == eProg)
                {
                    return cProData;
                }
            }
            return null;
        }        
        /// <summary>
        /// Inserts only when the dictionary exists, the key is non-empty, the value is non-null and
        /// the key is new. It returns whether it inserted and never overwrites an existing name.
        /// </summary>
        private bool AddData(Dictionary<string, string> dic, string key, string value)
        {
            if (dic == null || key == "" || key == null || value == null)
            {
                return false;
            }
            if (dic.ContainsKey(key))
            {
                return false;
            }
            dic.Add(key, value);
            return true;
        }
        /// <summary>
        /// Returns the stored name for key, adding def first if the key is missing. An existing
        /// value wins over def: if the language interface set "NGoTo" to "Move point",
        /// GetName(NameList, "NGoTo", "移动点") returns "Move point". With a null dictionary or an
        /// empty key it returns def and stores nothing.
        /// </summary>
        private string GetName(Dictionary<string, string> dic, string key, string def)
        {
            if (dic == null || key == "" || key == null)
            {
                return def;
            }
            // def must be non-null here. AddData refuses a null value, and the indexer below would
            // then throw KeyNotFoundException.
            if (!dic.ContainsKey(key))
            {
                AddData(dic, key, def);
            }
            return dic[key];
        }


        /// <summary>
        /// new CProData() runs the full Reset, including the language interface call and a default
        /// list. That list is then replaced by entries made with CProDataBase.Copy from this
        /// object's list, in the same order. Both cProDatas and NameList must be non-null here.
        /// </summary>
        public CProData Copy()
        {
            CProData cPro = new CProData();
            cPro.cProDatas = new List<CProDataBase>();
            for (int i = 0; i < cProDatas.Count; i++)
            {
                cPro.cProDatas.Add(cProDatas[i].Copy());
            }
            // The names go into a new dictionary, so adding or changing names in the copy leaves
            // this object's NameList unchanged.
            cPro.NameList = new Dictionary<string, string>(NameList);
            return cPro;
        }
    }
}
