/*
 * Keeps an ordered list of recent workspaces and treats entries with the same sFullPath, compared
 * through ToUpper so letter case is ignored, as the same workspace. Insert removes every such
 * entry before placing the new one, so entries added only through Insert stay unique. Add inserts
 * without checking for duplicates. Del also deletes the workspace's directory from disk. Methods
 * that take a string build a CRencentWorkSpace from it, so the same path-splitting rules apply to
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
namespace Inspect_Model
{
    [Serializable()]
    public class CRentWorkSpaceList : ISerializable
    {
        //序列化函数
        public enum enumCRentWorkSpaceList_Ver
        {
            /// <summary>
            /// Unlike the other classes, the stored tag value here is 1, and existing data depends
            /// on that number.
            /// </summary>
            versionNum_201902 = 1
        }
        public List<CRencentWorkSpace> cRencentWorkSpacesList = new List<CRencentWorkSpace>();

        /// <summary>构造方法</summary>
        /// <param> 无 </param>
        /// <returns></returns>
        /// <retval></retval>
        /// <example>用于初始化该类。</example>
        public CRentWorkSpaceList()
        {
        }



        /// <summary>
        /// The path must contain at least two backslashes, because the entry constructor throws
        /// otherwise.
        /// </summary>
        public bool Add(int nIndex, string sFullpath)
        {
            return Add(nIndex, new CRencentWorkSpace(sFullpath));
        }
        /// <summary>
        /// An index below 0 or at least Count is moved to 0, so passing Count inserts at the front
        /// rather than the end. On an empty list every index becomes 0.
        /// </summary>
        public bool Add(int nIndex, CRencentWorkSpace cRencentWorkSpace)
        {
            if (nIndex <= -1 || nIndex >= cRencentWorkSpacesList.Count)
                nIndex = 0;
            cRencentWorkSpacesList.Insert(nIndex, cRencentWorkSpace);    
            return true;
        }
        public bool Del(string sFullPath)
        {
            return Del(new CRencentWorkSpace(sFullPath));
        }
        /// <summary>
        /// Handles the first entry that matches, ignoring case. If its path is non-empty and
        /// exists, the directory is deleted recursively with all its contents before the entry
        /// leaves the list. The method returns right after Remove, which is what keeps the foreach
        /// from continuing over a modified list.
        /// </summary>
        bool Del(CRencentWorkSpace cRencentWorkSpace)
        {
            foreach (var item in cRencentWorkSpacesList)
            {
                if (cRencentWorkSpace.sFullPath.ToUpper() == item.sFullPath.ToUpper())
                {
                    if (item.sFullPath != "" && Directory.Exists(item.sFullPath))
                    {
                        Directory.Delete(item.sFullPath, true);
                    }
                    cRencentWorkSpacesList.Remove(item);
                    return true;
                }
            }
            return false;

        }
        /// <summary>
        /// 删除相似的老的
        /// </summary>
        /// <param name="cRencentWorkSpace"></param>
        /// <returns></returns>
        public bool DelOld(CRencentWorkSpace cRencentWorkSpace)
        {
            // Walks from the end, so removing an entry does not shift the entries still to be
            // checked. It always returns true and never touches the disk.
            for (int i = cRencentWorkSpacesList.Count - 1; i >= 0; i--)
            {
                if (cRencentWorkSpace.sFullPath.ToUpper() == cRencentWorkSpacesList[i].sFullPath.ToUpper())
                {
                    cRencentWorkSpacesList.Remove(cRencentWorkSpacesList[i]);
                }
            }
            return true;
        }
        /// <summary>
        /// 索引
        /// </summary>
        /// <param name="sFullPath"></param>
        /// <returns></returns>
        public int Index(string sFullPath)
        {
            return Index(new CRencentWorkSpace(sFullPath));
        }
        /// <summary>
        /// Goes through getIndex, so it also returns the first case-insensitive match or -1.
        /// </summary>
        int Index(CRencentWorkSpace workSpace)
        {
            return this.getIndex(workSpace);
        }
        /// <summary>
        /// 获取索引
        /// </summary>
        /// <param name="cRencentWorkSpace"></param>
        /// <returns></returns>
        public int getIndex(CRencentWorkSpace cRencentWorkSpace)
        {
            // Returns the position of the first entry whose path matches, ignoring case, or -1
            // when none does.
            for (int i = 0; i < cRencentWorkSpacesList.Count; i++)
            {
                if (cRencentWorkSpace.sFullPath.ToUpper() == cRencentWorkSpacesList[i].sFullPath.ToUpper())
                {
                    return (i);
                }
            }
            return -1;
        }
        
        /// <summary>
        /// The default index 0 puts the workspace at the top of the list.
        /// </summary>
        public void Insert(string sFullPath, int nIndex = 0 )
        {
            Insert(new CRencentWorkSpace(sFullPath), nIndex);
        }
        /// <summary>
        /// 插入工作台列表
        /// </summary>
        /// <param name="cRencentWorkSpace"></param>
        /// <param name="nIndex"></param>
        public void Insert(CRencentWorkSpace cRencentWorkSpace, int nIndex = 0)
        {
            // Removing the old matches first keeps a single entry per path. nIndex is not clamped
            // as it is in Add: if the list has 3 entries and one match is removed, Count becomes 2
            // and an nIndex of 3 throws ArgumentOutOfRangeException.
            DelOld(cRencentWorkSpace);
            cRencentWorkSpacesList.Insert(nIndex, cRencentWorkSpace);
        }

        #region 序列化函数
        /// <summary>
        /// For tag 1 reads the whole list of entries. Any other tag leaves the list empty.
        /// </summary>
        protected CRentWorkSpaceList(SerializationInfo info, StreamingContext context)
        {
            //序列化函数
            object cCheckVer = info.GetValue("enumCRentWorkSpaceList_Ver", typeof(enumCRentWorkSpaceList_Ver));
            if (cCheckVer != null)
            {
                switch ((enumCRentWorkSpaceList_Ver)cCheckVer)
                {
                    case enumCRentWorkSpaceList_Ver.versionNum_201902:
                        cRencentWorkSpacesList = (List<CRencentWorkSpace>)info.GetValue("cRencentWorkSpacesList", typeof(List<CRencentWorkSpace>));
                        break;


                }
            }
        }

        /// <summary>
        /// Writes the list as one value, so each CRencentWorkSpace is stored through its own
        /// GetObjectData.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCRentWorkSpaceList_Ver", enumCRentWorkSpaceList_Ver.versionNum_201902);
            info.AddValue("cRencentWorkSpacesList", cRencentWorkSpacesList);

        }
        #endregion
    }
}
