/*
 * Keeps an ordered list of coordinate systems, with lookup and deletion by name, a deep-copy
 * routine and versioned ISerializable storage that saves the whole list as one value. Lookups trim
 * only the name passed in, then compare it exactly with each stored name.
 */
using CoordSystem;
using CodeData;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CPcsList : ISerializable
    {
        #region 序列化
        enum enumPcsList_Ver
        {
            versionNum_201902 = 1,
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumPcsList_Ver", enumPcsList_Ver.versionNum_201902);
            info.AddValue("cCoordSystemList", this.cCoordSystemList);
        }

        /// <summary>
        /// The list field's initializer runs before this body, so a stored version with no case
        /// leaves an empty list rather than null.
        /// </summary>
        protected CPcsList(SerializationInfo info, StreamingContext context)
        {
            enumPcsList_Ver version = (enumPcsList_Ver)info.GetValue("enumPcsList_Ver", typeof(enumPcsList_Ver));
            switch (version)
            {
                case enumPcsList_Ver.versionNum_201902:
                    this.cCoordSystemList = (List<CCoordSystem>)info.GetValue("cCoordSystemList", typeof(List<CCoordSystem>));
                    break;
            }
        }
        #endregion

        private List<CCoordSystem> cCoordSystemList = new List<CCoordSystem>();

        public CPcsList()
        {
        }

        /// <summary>
        /// Deep copy: each coordinate system is duplicated with its own Copy, so changes to the new
        /// list's entries do not reach this one.
        /// </summary>
        public CPcsList CopyList()
        {
            CPcsList cPcsList = new CPcsList();
            for (int i = 0; i < this.cCoordSystemList.Count; i++)
            {
                cPcsList.Add(this.cCoordSystemList[i].Copy());
            }
            return cPcsList;
        }

        public int Count
        {
            get
            {
                return cCoordSystemList.Count;
            }
        }

        /// <summary>
        /// There is no duplicate or null check, so two entries may share a name. Find and Delete
        /// then act on the first of them.
        /// </summary>
        public void Add(CCoordSystem ThisObj)
        {
            cCoordSystemList.Add(ThisObj);
        }

        public void Remove(CCoordSystem ThisObj)
        {
            cCoordSystemList.Remove(ThisObj);
        }

        public void RemoveAt(int index)
        {
            cCoordSystemList.RemoveAt(index);
        }

        public void Clear()
        {
            cCoordSystemList.Clear();
        }

        /// <param name="sPcsName">坐标系名称</param>
        /// <returns>返回相应的坐标系；如果没有找到，则返回null</returns>
        public CCoordSystem Find(string sPcsName)
        {
            // Trim throws NullReferenceException on a null name. Stored names are not trimmed, so
            // a stored name with surrounding spaces never matches. The comparison is ordinal and
            // case-sensitive.
            sPcsName = sPcsName.Trim();
            for (int i = 0; i < this.cCoordSystemList.Count; i++)
            {
                if (this.cCoordSystemList[i].cSysData.sCoordName == sPcsName)
                {
                    return this.cCoordSystemList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 删除一个坐标系
        /// </summary>
        /// <param name="sPcsName">需要删除的坐标系的名称</param>
        /// <returns>true;删除成功  false;没有找到，删除失败</returns>
        public bool Delete(string sPcsName)
        {
            // Removes only the first entry with this name; later duplicates stay in the list.
            sPcsName = sPcsName.Trim();
            for (int i = 0; i < this.cCoordSystemList.Count; i++)
            {
                if (this.cCoordSystemList[i].cSysData.sCoordName == sPcsName)
                {
                    this.cCoordSystemList.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Index查引
        /// </summary>
        public CCoordSystem this[int index]
        {
            // Read-only access by position; an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            get
            {
                return cCoordSystemList[index];
            }
        }
    }
}
