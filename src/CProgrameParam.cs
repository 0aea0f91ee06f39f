/*
 * Holds a serializable tree of program data and the name- and key-based lookups that edit it.
 * CProGroupList keeps an ordered list of named groups; each CProGroupBase keeps named
 * CProgNodeData nodes; each node carries CProgramItem entries made of CProgramCell parameters,
 * plus a CCmdData list that ConverToCmdByIndex rebuilds from those items. Every ISerializable
 * class writes a version enum first, and its deserialization constructor reads that enum and
 * assigns fields only in the matching case, so the written key names and the read key names must
 * stay identical. Lookups scan linearly and the first match wins. CCmdSingleList is a separate
 * flat list searched by eMsKey, and CProgParams is a plain settings record with copy and compare.
 */
using CodeData;
using CoordSystem;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// Pairs one eMsKey with a list of strings, and serializes both under a version tag.
    /// </summary>
    [Serializable]
    public class CCmdSingleData : ISerializable
    {

        public eMsKey msKey { get; set; } = eMsKey.None;

        public List<String> cells { get; set; } = new List<string>();

        /// <summary>
        /// A null vs keeps the initializer's empty list. A non-null vs is stored as that same list
        /// object, so later changes the caller makes to it show up in cells.
        /// </summary>
        public CCmdSingleData(eMsKey key, List<String> vs)
        {
            msKey = key;
            if (vs != null)
                cells = vs;
        }
        /// <summary>
        /// Passing null keeps the constructor from taking any list, and the initializer then gives
        /// the copy a new list with the same strings, so the copy and the original never share
        /// cells.
        /// </summary>
        public CCmdSingleData Copy()
        {
            return new CCmdSingleData(msKey, null)
            {
                cells = new List<string>(cells)
            };
        }

        /// <summary>
        /// The member's value is what gets written; a new stored layout needs a new member plus a
        /// matching case in the deserialization constructor.
        /// </summary>
        enum eCmdSingleData_Ver
        {

            versionNum_201902 = 201902,

        }

        /// <summary>
        /// Only the listed version case assigns fields. Any other stored value leaves msKey as None
        /// and cells as an empty list rather than throwing here.
        /// </summary>
        protected CCmdSingleData(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("eCmdSingleData_Ver", typeof(eCmdSingleData_Ver));
            if (objVer is eCmdSingleData_Ver)
            {
                switch ((eCmdSingleData_Ver)objVer)
                {
                    case eCmdSingleData_Ver.versionNum_201902:
                        {
                            msKey = (eMsKey)info.GetValue("msKey", typeof(eMsKey));
                            cells = (List<string>)info.GetValue("cells", typeof(List<string>));
                        }
                        break;
                }
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The version goes first under the exact key name the constructor reads back; renaming
            // either key breaks reading of stored data.
            info.AddValue("eCmdSingleData_Ver", eCmdSingleData_Ver.versionNum_201902);

            info.AddValue("msKey", msKey);
            info.AddValue("cells", cells);
        }
    }

    /// <summary>
    /// Wraps a list of CCmdSingleData with indexed access, lookup by key and a deep copy.
    /// </summary>
    [Serializable]
    public class CCmdSingleList : ISerializable
    {
        /// <summary>
        /// This version member's value is 1, unlike the other classes in this file; the stored
        /// value and this member must match for fList to be read back.
        /// </summary>
        enum eCmdSingleList_Ver { versionNum_201902 = 1 }

        /// <summary>
        /// Public field, so callers can also change the list directly around the wrapper methods.
        /// </summary>
        public List<CCmdSingleData> fList = new List<CCmdSingleData>();

        public CCmdSingleList()
        {
        }


        /// <summary>
        /// Read-only indexer; an index outside 0..Count-1 throws the List's
        /// ArgumentOutOfRangeException.
        /// </summary>
        public CCmdSingleData this[int index]
        {
            get
            {
                return fList[index];
            }
        }

        public int Count
        {
            get
            {
                return fList.Count;
            }
        }

        public void Add(CCmdSingleData ThisObj)
        {
            fList.Add(ThisObj);
        }
        /// <summary>
        /// List.Remove drops only the first entry equal to ThisObj; CCmdSingleData defines no
        /// Equals override, so that means the same object reference.
        /// </summary>
        public void Remove(CCmdSingleData ThisObj)
        {
            fList.Remove(ThisObj);
        }
        public void RemoveAt(int index)
        {
            fList.RemoveAt(index);
        }

        public void Clear()
        {
            fList.Clear();
        }

        /// <summary>
        /// Returns the first entry whose msKey equals key, or null when none matches or the list is
        /// empty; later entries with the same key are never returned here.
        /// </summary>
        public CCmdSingleData FindCmd(eMsKey key)
        {
            for (int i = 0; i < fList.Count; i++)
                if (key == this[i].msKey)
                    return this[i];

            return null;
        }

        /// <summary>
        /// Deep copy: each entry goes through CCmdSingleData.Copy, so the new list holds new
        /// objects with their own cells lists.
        /// </summary>
        public CCmdSingleList Copy()
        {
            CCmdSingleList mData = new CCmdSingleList();
            int n = fList.Count;
            for (int i = 0; i < n; i++)
            {
                mData.Add(fList[i].Copy());
            }

            return mData;
        }

        #region"序列化与反序列化"

        /// <summary>
        /// When the stored version is not recognized, fList stays the empty list from its
        /// initializer.
        /// </summary>
        protected CCmdSingleList(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("eCmdSingleList_Ver", typeof(eCmdSingleList_Ver));
            if (objVer is eCmdSingleList_Ver)
            {
                switch ((eCmdSingleList_Ver)objVer)
                {
                    case eCmdSingleList_Ver.versionNum_201902:
                        {
                            fList = (List<CCmdSingleData>)info.GetValue("fList", typeof(List<CCmdSingleData>));
                        }
                        break;
                }
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("eCmdSingleList_Ver", eCmdSingleList_Ver.versionNum_201902);

            info.AddValue("fList", fList);
        }
        #endregion
    }

    /// <summary>
    /// One command text tagged with an eMsKey; the key defaults to IncBGeCADResult and the text to
    /// an empty string.
    /// </summary>
    [Serializable]
    public class CCmdData : ISerializable
    {
        public string sCmd { get; set; } = "";

        public eMsKey sKey { get; set; } = eMsKey.IncBGeCADResult;

        /// <summary>
        /// Used by CProGroupBase.ConverToCmdByIndex, which sets both properties right after
        /// construction.
        /// </summary>
        public CCmdData() { }

        public CCmdData(string cSCmd, eMsKey ceMsKey)
        {
            sCmd = cSCmd;
            sKey = ceMsKey;
        }


        enum enumCmdData_Ver
        {

            versionNum_201902 = 201902,

        }

        #region"序列化与反序列化"
        /// <summary>
        /// Reads sCmd and sKey only for the known version; otherwise the defaults stay.
        /// </summary>
        protected CCmdData(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumCmdData_Ver", typeof(enumCmdData_Ver));
            if (objVer is enumCmdData_Ver)
            {
                switch ((enumCmdData_Ver)objVer)
                {
                    case enumCmdData_Ver.versionNum_201902:
                        {
                            sCmd = (string)info.GetValue("sCmd", typeof(string));
                            sKey = (eMsKey)info.GetValue("sKey", typeof(eMsKey));
                        }
                        break;
                }
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCmdData_Ver", enumCmdData_Ver.versionNum_201902);
            info.AddValue("sCmd", sCmd);
            info.AddValue("sKey", sKey);
        }
        #endregion
    }

    /// <summary>
    /// One named parameter: its data string, type, mode and an optional list of choices.
    /// </summary>
    [Serializable]
    public class CProgramCell : ISerializable
    {

        public string sName { get; set; }

        public string sData { get; set; }

        public enumProgCellType eType { get; set; }

        public enumProgCellMode eMode { get; set; }

        public List<string> sChoice { get; set; }

        /// <summary>
        /// A non-null choice list is copied into a new list one element at a time, so later edits
        /// to the caller's list do not reach sChoice. A null choice leaves sChoice null, and
        /// callers must check for that before using it.
        /// </summary>
        public CProgramCell(string sname, string sdata, enumProgCellType type, enumProgCellMode mode, List<string> choice)
        {
            sName = sname;
            sData = sdata;
            eType = type;
            eMode = mode;
            if (choice != null)
            {
                if (sChoice == null)
                    sChoice = new List<string>();

                sChoice.Clear();
                for (int i = 0; i < choice.Count; i++)
                    sChoice.Add(choice[i]);
            }
            else
            {
                sChoice = null;
            }
        }

        enum enumProgramCell_Ver
        {

            versionNum_201902 = 201902,

        }

        #region"序列化与反序列化"
        /// <summary>
        /// sChoice is written even when null, so after reading it can be null just as it was before
        /// saving.
        /// </summary>
        protected CProgramCell(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumProgramCell_Ver", typeof(enumProgramCell_Ver));
            if (objVer is enumProgramCell_Ver)
            {
                switch ((enumProgramCell_Ver)objVer)
                {
                    case enumProgramCell_Ver.versionNum_201902:
                        {
                            sName = (string)info.GetValue("sName", typeof(string));
                            sData = (string)info.GetValue("sData", typeof(string));
                            eType = (enumProgCellType)info.GetValue("eType", typeof(enumProgCellType));
                            eMode = (enumProgCellMode)info.GetValue("eMode", typeof(enumProgCellMode));
                            sChoice = (List<string>)info.GetValue("sChoice", typeof(List<string>));
                        }
                        break;
                }
            }

        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumProgramCell_Ver", enumProgramCell_Ver.versionNum_201902);
            info.AddValue("sName", sName);
            info.AddValue("sData", sData);
            info.AddValue("eType", eType);
            info.AddValue("eMode", eMode);
            info.AddValue("sChoice", sChoice);
        }

        #endregion
    }
    /// <summary>
    /// One program item keyed by eMsKey (default Probe), with a display name, its parameter cells
    /// and a command string.
    /// </summary>
    [Serializable]
    public class CProgramItem : ISerializable
    {

        public eMsKey eKeyType { get; set; } = eMsKey.Probe;

        public string sName { get; set; } = "";

        public List<CProgramCell> cCellList { get; set; } = new List<CProgramCell>();

        /// <summary>
        /// ConverToCmdByIndex copies this text into CCmdData.sCmd, together with eKeyType as the
        /// command's key.
        /// </summary>
        public string sItemCmd { get; set; } = "";

        public CProgramItem()
        {
        }

        enum enumProgramItem_Ver
        {
            versionNum_201902 = 201902,
        }

        #region"序列化与反序列化"
        protected CProgramItem(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumProgramItem_Ver", typeof(enumProgramItem_Ver));
            if (objVer is enumProgramItem_Ver)
            {
                switch ((enumProgramItem_Ver)objVer)
                {
                    case enumProgramItem_Ver.versionNum_201902:
                        {
                            eKeyType = (eMsKey)info.GetValue("eKeyType", typeof(eMsKey));
                            sName = (string)info.GetValue("sName", typeof(string));
                            cCellList = (List<CProgramCell>)info.GetValue("cCellList", typeof(List<CProgramCell>));
                            sItemCmd = (string)info.GetValue("sItemCmd", typeof(string));
                        }
                        break;
                }
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumProgramItem_Ver", enumProgramItem_Ver.versionNum_201902);
            info.AddValue("eKeyType", eKeyType);
            info.AddValue("sName", sName);
            info.AddValue("cCellList", cCellList);
            info.AddValue("sItemCmd", sItemCmd);
        }

        #endregion
    }

    /// <summary>
    /// One program node: its type, the name of the group it belongs to, its own name, an element,
    /// its commands and its items.
    /// </summary>
    [Serializable]
    public class CProgNodeData : ISerializable
    {
        public enumProgNodeType eNodeType { get; set; }

        /// <summary>
        /// Set by CProGroupList.InsertHasCreateNode to the group name the node is inserted under;
        /// other insert paths in this file leave it as it is.
        /// </summary>
        public string sGroupName { get; set; }

        public string Name { get; set; } = "";

        public CElement cEle { get; set; }

        /// <summary>
        /// Rebuilt from ItemList by CProGroupBase.ConverToCmdByIndex, which clears it first, so
        /// edits made here through ModifyCmd are lost on the next rebuild.
        /// </summary>
        public List<CCmdData> Cmds { get; set; } = new List<CCmdData>();

        public List<CProgramItem> ItemList { get; set; } = new List<CProgramItem>();

        public CProgNodeData()
        { }

        #region PublicFunc

        /// <summary>
        /// 修改命令
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sCmd"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool ModifyCmd(eMsKey key, string sCmd, int index)
        {
            if (Cmds.Count <= 0)
                return false;

            for (int i = 0; i < Cmds.Count; i++)
            {
                if (index == i && Cmds[i].sKey == key)
                {
                    Cmds[i].sCmd = sCmd;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 修改项目
        /// </summary>
        /// <param name="citem"></param>
        /// <returns></returns>
        public bool ModifyItem(CProgramItem citem)
        {
            if (ItemList.Count <= 0)
                return false;

            for (int i = 0; i < ItemList.Count; i++)
            {
                if (ItemList[i].eKeyType == citem.eKeyType)
                {
                    ItemList[i] = citem;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取项目参数
        /// </summary>
        /// <param name="key"></param>
        /// <param name="cellList"></param>
        /// <returns></returns>
        public bool GetItem(eMsKey key, ref List<CProgramCell> cellList)
        {
            if (ItemList.Count <= 0)
                return false;

            for (int i = 0; i < ItemList.Count; i++)
            {
                if (ItemList[i].eKeyType == key)
                {
                    cellList = ItemList[i].cCellList;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="msKey"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public CProgramCell GetNode(eMsKey msKey, int index)
        {
            if (index < 0)
                return null;

            for (int i = 0; i < ItemList.Count; i++)
            {
                if (ItemList[i].cCellList.Count < 0)
                    return null;

                if (ItemList[i].eKeyType == msKey)
                    return ItemList[i].cCellList[index];
            }
            return null;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <returns></returns>
        public CProgNodeData Clone()
        {
            return new CProgNodeData
            {
                eNodeType = eNodeType,
                Name = Name,
                sGroupName = sGroupName,
                cEle = this.cEle,
                Cmds = new List<CCmdData>(Cmds.ToArray()),
                ItemList = new List<CProgramItem>(ItemList.ToArray())
            };
        }
        #endregion

        enum enumProgNodeData_Ver
        {

            versionNum_201902 = 201902,

        }


        #region SerializeObject
        /// <summary>
        /// Reads the six fields only for the known version; otherwise the property initializers
        /// stay, and sGroupName and cEle stay null.
        /// </summary>
        protected CProgNodeData(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumProgNodeData_Ver", typeof(enumProgNodeData_Ver));
            if (objVer is enumProgNodeData_Ver)
            {
                switch ((enumProgNodeData_Ver)objVer)
                {
                    case enumProgNodeData_Ver.versionNum_201902:
                        {
                            eNodeType = (enumProgNodeType)info.GetValue("eNodeType", typeof(enumProgNodeType));
                            Name = (string)info.GetValue("Name", typeof(string));
                            sGroupName = (string)info.GetValue("sGroupName", typeof(string));
                            cEle = (CElement)info.GetValue("cEle", typeof(CElement));
                            Cmds = (List<CCmdData>)info.GetValue("Cmds", typeof(List<CCmdData>));
                            ItemList = (List<CProgramItem>)info.GetValue("ItemList", typeof(List<CProgramItem>));
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// cEle and the objects in both lists go through the same formatter, so their types must be
        /// serializable for this to succeed.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumProgNodeData_Ver", enumProgNodeData_Ver.versionNum_201902);

            info.AddValue("eNodeType", eNodeType);
            info.AddValue("Name", Name);
            info.AddValue("sGroupName", sGroupName);

            info.AddValue("cEle", cEle);

            info.AddValue("Cmds", Cmds);

            info.AddValue("ItemList", ItemList);
        }


        #endregion
    }

    /// <summary>
    /// Ordered list of groups, with lookup, insert and delete by group name or position.
    /// </summary>
    [Serializable]
    public class CProGroupList : ISerializable
    {
        enum enumProGroupList_Ver { versionNum_201902 = 201902 }

        /// <summary>
        /// Private, unlike CCmdSingleList.fList, so all changes go through this class's methods.
        /// </summary>
        private List<CProGroupBase> gList = new List<CProGroupBase>();

        public CProGroupList()
        {
        }


        public CProGroupBase this[int index]
        {
            get
            {
                return gList[index];
            }
        }

        public int Count
        {
            get
            {
                return gList.Count;
            }
        }

        public void Add(CProGroupBase ThisObj)
        {
            gList.Add(ThisObj);
        }

        public void Remove(CProGroupBase ThisObj)
        {
            gList.Remove(ThisObj);
        }

        public void RemoveAt(int index)
        {
            gList.RemoveAt(index);
        }

        public void Clear()
        {
            gList.Clear();
        }


        #region PublicFunc

        /// <summary>
        /// 查找Group
        /// </summary>
        /// <param name="gName"></param>
        /// <returns></returns>
        public CProGroupBase Find(string gName)
        {
            gName = gName.Trim();
            if (gName.Length <= 0)
                return null;
            for (int i = 0; i < gList.Count; i++)
            {
                if (gName == this[i].gName)
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// 插入已创建的节点
        /// </summary>
        /// <param name="gName"></param>
        /// <param name="cProgNode"></param>
        /// <param name="Index"></param>
        public bool InsertHasCreateNode(string gName, CProgNodeData cProgNode, int Index = -1)
        {
            if (gName == null || gName == "" || cProgNode == null)
                return false;


            //取出group
            CProGroupBase cProg = GetGroup(gName);
            if (cProg == null)
                return false;


            cProgNode.sGroupName = gName;

            //插入节点
            if (Index >= 0)
                cProg.cProgramNodes.Insert(Index, cProgNode);
            else
                cProg.cProgramNodes.Add(cProgNode);

            return true;
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="gName"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public CProgNodeData GetNode(string gName, string nodeName)
        {
            if (gName == null || gName == "" || nodeName == null || nodeName == "")
                return null;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].gName == gName)
                    return this[i].GetNode(nodeName);
            }
            return null;
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="gIndex"></param>
        /// <param name="nodeIndex"></param>
        /// <returns></returns>
        public CProgNodeData GetNode(int gIndex, int nodeIndex)
        {
            for (int i = 0; i < Count; i++)
            {
                // A negative node position passes this check and throws when indexed.
                if (i == gIndex && nodeIndex < this[i].cProgramNodes.Count)
                    return this[i].cProgramNodes[nodeIndex];
            }
            return null;
        }

        /// <summary>
        /// 查找Group的索引
        /// </summary>
        /// <param name="gName"></param>
        /// <returns></returns>
        public int GetGroupNodeIndex(string gName)
        {
            if (gName == null || gName == "")
                return -1;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].gName == gName)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 查找节点的索引
        /// </summary>
        /// <param name="gName"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public int GetNodeIndex(string gName, string nodeName)
        {
            if (gName == null || gName == "" || nodeName == null || nodeName == "")
                return -1;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].gName == gName)
                    return this[i].GetNodeIndex(nodeName);
            }
            return -1;
        }

        /// <summary>
        /// 查找GroupBase
        /// </summary>
        /// <param name="gName"></param>
        /// <returns></returns>
        public CProGroupBase GetGroup(string gName)
        {
            if (gName == null || gName == "")
                return null;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].gName == gName)
                    return this[i];
            }
            return null;
        }

        /// <summary>
        /// 查询Group名字
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public string GetGroupByFirstNode(string nodeName)
        {
            if (nodeName == null || nodeName == "")
                return null;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].GetNode(nodeName) != null)
                    return this[i].gName;
            }
            return null;
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <returns></returns>
        public bool DeleteNode(string gName, string nodeName)
        {
            if (gName == null || gName == "" || nodeName == null || nodeName == "" || Count < 0)
                return false;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].gName == gName)
                {
                    this[i].DeleteNode(nodeName);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <returns></returns>
        public bool DeleteNode(string nodeName)
        {
            if (nodeName == null || nodeName == "" || Count < 0)
                return false;

            for (int i = 0; i < Count; i++)
            {
                if (this[i].DeleteNode(nodeName))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 删除组
        /// </summary>
        /// <param name="gName"></param>
        /// <returns></returns>
        public bool DeleteGroup(string gName)
        {
            gName = gName.Trim();
            if (gName.Length <= 0)
                return false;

            for (int i = 0; i < gList.Count; i++)
            {
                if (gName == this[i].gName)
                {
                    gList.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Shallow copy: the new list holds the same group objects, so changes to a group's nodes
        /// show in both lists; only adding or removing groups is independent.
        /// </summary>
        public CProGroupList Copy()
        {
            CProGroupList mData = new CProGroupList();
            int n = gList.Count;
            for (int i = 0; i < n; i++)
            {
                mData.Add(gList[i]);
            }

            return mData;
        }
        #endregion

        #region"序列化与反序列化"

        /// <summary>
        /// An unrecognized version leaves gList as an empty list.
        /// </summary>
        protected CProGroupList(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumProGroupList_Ver", typeof(enumProGroupList_Ver));
            if (objVer is enumProGroupList_Ver)
            {
                switch ((enumProGroupList_Ver)objVer)
                {
                    case enumProGroupList_Ver.versionNum_201902:
                        {
                            gList = (List<CProGroupBase>)info.GetValue("gList", typeof(List<CProGroupBase>));
                        }
                        break;
                }
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumProGroupList_Ver", enumProGroupList_Ver.versionNum_201902);

            info.AddValue("gList", gList);
        }
        #endregion

    }

    /// <summary>
    /// A named group holding an ordered list of program nodes, with lookups that search by node,
    /// item and cell name or by key.
    /// </summary>
    [Serializable]
    public class CProGroupBase : ISerializable
    {
        enum enumProGroupBase_Ver { versionNum_201902 = 201902 }

        public string gName { get; set; } = "";

        public List<CProgNodeData> cProgramNodes { get; set; } = new List<CProgNodeData>();

        public CProGroupBase()
        {
        }

        #region PublicFunc
        /// <summary>
        /// 将Item转Cmd
        /// </summary>
        public void ConverToCmdByIndex(int index)
        {
            if (index >= 0 && index < cProgramNodes.Count)
            {
                if (cProgramNodes[index].ItemList.Count < 0)
                    return;

                cProgramNodes[index].Cmds.Clear();
                for (int i = 0; i < cProgramNodes[index].ItemList.Count; i++)
                {
                    CCmdData ccmd = new CCmdData();
                    ccmd.sKey = cProgramNodes[index].ItemList[i].eKeyType;
                    ccmd.sCmd = cProgramNodes[index].ItemList[i].sItemCmd;
                    cProgramNodes[index].Cmds.Add(ccmd);
                }
            }
        }


        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public int GetNodeIndex(string nodeName)
        {
            if (nodeName == null || nodeName == "")
                return -1;

            if (cProgramNodes.Count < 0)
                return -1;

            for (int i = 0; i < cProgramNodes.Count; i++)
            {
                if (cProgramNodes[i].Name == nodeName)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public CProgNodeData GetNode(string nodeName)
        {
            if (nodeName == null || nodeName == "")
                return null;

            if (cProgramNodes.Count < 0)
                return null;

            for (int i = 0; i < cProgramNodes.Count; i++)
            {
                if (cProgramNodes[i].Name == nodeName)
                    return cProgramNodes[i];
            }
            return null;
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public CProgramItem GetNode(string nodeName, string programName)
        {
            if (nodeName == null || nodeName == "" || programName == null || programName == "")
                return null;

            if (cProgramNodes.Count < 0 || programName == null)
                return null;

            for (int i = 0; i < cProgramNodes.Count; i++)
            {
                if (cProgramNodes[i].ItemList.Count < 0)
                    return null;

                if (cProgramNodes[i].Name == nodeName)
                {
                    for (int j = 0; j < cProgramNodes[i].ItemList.Count; j++)
                    {
                        if (cProgramNodes[i].ItemList[j].sName == programName)
                            return cProgramNodes[i].ItemList[j];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 查找节点
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        public CProgramCell GetNode(string nodeName, string programName, string cellName)
        {
            if (nodeName == null || nodeName == "" || programName == null || programName == "" || cellName == null || cellName == "")
                return null;

            if (cProgramNodes.Count < 0 || cellName == null)
                return null;

            for (int i = 0; i < cProgramNodes.Count; i++)
            {
                if (cProgramNodes[i].ItemList.Count < 0 || cellName == null)
                    return null;

                if (cProgramNodes[i].Name == nodeName)
                {
                    for (int j = 0; j < cProgramNodes[i].ItemList.Count; j++)
                    {
                        if (cProgramNodes[i].ItemList[j].cCellList.Count < 0)
                            return null;

                        if (cProgramNodes[i].ItemList[j].sName == programName)
                        {
                            for (int k = 0; k < cProgramNodes[i].ItemList[j].cCellList.Count; k++)
                            {
                                if (cProgramNodes[i].ItemList[j].cCellList[k].sName == cellName)
                                {
                                    return cProgramNodes[i].ItemList[j].cCellList[k];
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="nodeName"></param>
        /// <param name="msKey"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public CProgramCell GetNode(string nodeName, eMsKey msKey, int index)
        {
            if (string.IsNullOrEmpty(nodeName) || index < 0)
                return null;

            if (cProgramNodes.Count < 0)
                return null;

            for (int i = 0; i < cProgramNodes.Count; i++)
            {
                if (cProgramNodes[i].ItemList.Count < 0)
                    return null;

                if (cProgramNodes[i].Name == nodeName)
                    return cProgramNodes[i].GetNode(msKey, index);
            }
            return null;
        }

        /// <summary>
        /// 添加程序节点
        /// </summary>
        /// <param name="cProgNodeData"></param>
        /// <param name="InsNodeName"></param>
        /// <param name="nodeName"></param>
        public void AddProgNode(CProgNodeData cProgNodeData, string InsNodeName, string nodeName)
        {
            if (cProgNodeData == null || nodeName == null || nodeName == "")
                return;

            int nIndex = -1;
            int nIndex1 = -1;

            if (cProgNodeData == null)
                return;

            //查找节点名存在
            for (int i = 0; i < cProgramNodes.Count; i++)
            {
                // The loop stops only at a node already named nodeName, so one after the
                // InsNodeName node is still found and replaced.
                if (cProgramNodes[i].Name == nodeName)
                {
                    nIndex = i;
                    break;
                }
                else if (cProgramNodes[i].Name == InsNodeName)
                {
                    nIndex1 = i;
                }
            }

            // nIndex1 is overwritten on every match, so when several nodes are named InsNodeName
            // the insert follows the last one found before the loop stops.
            if (nIndex < 0 && nIndex1 >= 0)
            {
                cProgramNodes.Insert(nIndex1 + 1, cProgNodeData);
                return;
            }
            else if (nIndex < 0 && nIndex1 < 0)
            {
                cProgramNodes.Add(cProgNodeData);
                return;
            }
            else if (nIndex >= 0)
            {
                cProgramNodes.RemoveAt(nIndex);
                cProgramNodes.Insert(nIndex, cProgNodeData);
            }
        }

        /// <summary>
        /// 修改程序节点
        /// </summary>
        /// <param name="cProgNodeData"></param>
        /// <param name="nodeName"></param>
        public void ModifyProgNode(CProgNodeData cProgNodeData, string nodeName)
        {
            if (cProgNodeData == null || nodeName == null || nodeName == "")
                return;

            int nIndex = -1;

            if (cProgNodeData == null)
                return;

            //查找节点名存在
            for (int i = 0; i < cProgramNodes.Count; i++)
            {
                if (cProgramNodes[i].Name == nodeName)
                {
                    // nIndex only serves as a found flag here, so the value 0 just means
                    // "replaced" and not a position.
                    nIndex = 0;
                    cProgramNodes.RemoveAt(i);
                    cProgramNodes.Insert(i, cProgNodeData);
                    break;
                }
            }

            //如果不存在，添加节点
            if (nIndex < 0)
                cProgramNodes.Add(cProgNodeData);
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <returns></returns>
        public bool DeleteNode(string nodeName)
        {
            if (nodeName == null || nodeName == "" || cProgramNodes.Count < 0)
                return false;

            for (int i = 0; i < cProgramNodes.Count; i++)
            {
                if (cProgramNodes[i].Name == nodeName)
                {
                    cProgramNodes.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region"序列化与反序列化"
        /// <summary>
        /// For an unrecognized version, gName stays an empty string and the node list stays empty.
        /// </summary>
        protected CProGroupBase(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumProGroupBase_Ver", typeof(enumProGroupBase_Ver));
            if (objVer is enumProGroupBase_Ver)
            {
                switch ((enumProGroupBase_Ver)objVer)
                {
                    case enumProGroupBase_Ver.versionNum_201902:
                        {
                            gName = (string)info.GetValue("gName", typeof(string));
                            cProgramNodes = (List<CProgNodeData>)info.GetValue("cProgramNodes", typeof(List<CProgNodeData>));
                        }
                        break;
                }
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumProGroupBase_Ver", enumProGroupBase_Ver.versionNum_201902);

            info.AddValue("gName", gName);
            info.AddValue("cProgramNodes", cProgramNodes);
        }
        #endregion
    }

    /// <summary>
    /// Plain settings record, with no serialization attribute, holding names for the probe, the
    /// probe point and the PCS, plus a move mode that defaults to Manual.
    /// </summary>
    public class CProgParams
    {

        public string sProbeName { get; set; } = "";

        public string sProbePntName { get; set; } = "";

        public string sPCSName { get; set; } = "";

        public enumMoveMode eMoveMode { get; set; } = enumMoveMode.Manual;
        public CProgParams()
        {
        }

        /// <summary>
        /// Every member is a string or an enum, so this member-wise copy shares nothing that can be
        /// changed in place.
        /// </summary>
        public CProgParams Copy()
        {
            return new CProgParams
            {
                sProbeName = sProbeName,
                sProbePntName = sProbePntName,
                sPCSName = sPCSName,
                eMoveMode = eMoveMode
            };
        }

        /// <summary>
        /// Overloads Equals rather than overriding object.Equals, so collections and the ==
        /// operator do not call it. A null argument returns false; otherwise all four values must
        /// match, with strings compared ordinally.
        /// </summary>
        public bool Equals(CProgParams cProg)
        {
            if (cProg == null)
                return false;

            if (cProg.sProbeName == sProbeName
                && (cProg.sProbePntName == sProbePntName)
                && (cProg.sPCSName == sPCSName)
                && (cProg.eMoveMode == eMoveMode))
                return true;

            return false;
        }
    }
}
