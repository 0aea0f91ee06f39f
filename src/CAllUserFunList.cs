/*
 * Keeps one CUserFunctionList per user level so that the lists can be looked up, added, copied and
 * binary-serialized as a group. A new instance is seeded by DefaultData with an empty list for
 * each of SuperManger, Manager and NormalUser. Add refuses a level that is already present, while
 * GetUserFuncitonList creates and appends a missing level on demand, so a lookup can grow the
 * collection. Serialization goes through ISerializable: GetObjectData writes a version tag and the
 * list, and the protected constructor reads the list back only when that tag matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CAllUserFunList : ISerializable
    {
        //获取单个功能
        public CUserFunctionList this[int index]
        {
            get
            {
                return UserFunList[index];
            }
        }
        public int Count
        {
            get { return UserFunList.Count; }
        }

        /// <summary>
        /// Entries are meant to have distinct eUserLevel values. Add and GetUserFuncitonList keep
        /// that rule, but direct use of this public list, Remove or RemoveAt does not check it.
        /// </summary>
        public List<CUserFunctionList> UserFunList = new List<CUserFunctionList>();
        //默认构造
        public CAllUserFunList()
        {
            DefaultData();

        }

        #region function操作

        //默认值构造函数
        public void DefaultData()
        {
            UserFunList.Clear();
            UserFunList.Add(new CUserFunctionList(enumUserLevel.SuperManger));
            UserFunList.Add(new CUserFunctionList(enumUserLevel.Manager));
            UserFunList.Add(new CUserFunctionList(enumUserLevel.NormalUser));
        }

        //新增
        public void Add(CUserFunctionList ThisObj)
        {
            if (ThisObj == null)
            {
                return;
            }
            // A second entry for a level that is already present is dropped silently, with no
            // error returned.
            if (!IsExist(ThisObj.eUserLevel))
            {
                UserFunList.Add(ThisObj);
            }
        }
        public void Remove(CUserFunctionList ThisObj)
        {
            UserFunList.Remove(ThisObj);
        }

        //删除
        public void RemoveAt(int index)
        {
            UserFunList.RemoveAt(index);
        }
        //清空所有
        public void Clear()
        {
            UserFunList.Clear();
        }

        //拷贝
        public CAllUserFunList Copy()
        {
            CAllUserFunList ThisObj = new CAllUserFunList();
            // The constructor has already seeded the three default levels. They are cleared here,
            // or the copy would hold them in addition to every copied entry.
            ThisObj.UserFunList.Clear();

            for (int i = 0; i < UserFunList.Count; i++)
            {
                // Each level list is deep-copied through CUserFunctionList.Copy, so editing the
                // copy leaves this instance's function entries alone.
                ThisObj.UserFunList.Add(UserFunList[i].Copy());
            }
            return ThisObj;
        }

        //判断是否已经存在
        public bool IsExist(enumUserLevel user)
        {
            if (UserFunList == null || UserFunList.Count <= 0)
            {
                return false;
            }
            for (int i = 0; i < UserFunList.Count; i++)
            {
                if (user == UserFunList[i].eUserLevel)
                {
                    return true;
                }
            }
            return false;
        }

        //获取功能列表
        public CUserFunctionList GetUserFuncitonList(enumUserLevel user)
        {
            if (UserFunList == null)
            {
                return null;
            }
            for (int i = 0; i < UserFunList.Count; i++)
            {
                if (user == UserFunList[i].eUserLevel)
                {
                    return UserFunList[i];
                }
            }
            // A missing level is created empty and appended. As a result this never returns null
            // unless UserFunList itself is null, and repeated calls for the same level return the
            // same object.
            CUserFunctionList ThisObj = new CUserFunctionList(user);
            UserFunList.Add(ThisObj);
            return ThisObj;
        }

        #endregion

        #region 流水化操作

        enum enumAllFunList_Ver
        {
            /// <summary>
            /// This number is written into the stream, and the constructor reads the list only when
            /// the stored tag equals it. Changing it makes earlier data load as an empty list.
            /// </summary>
            versionNum_201902 = 1, //201902版本
        };

        /// <summary>
        /// DefaultData is not called here. On a tag mismatch, UserFunList stays the empty list from
        /// its initializer rather than holding the three default levels.
        /// </summary>
        protected CAllUserFunList(SerializationInfo info, StreamingContext context)
        {
            object obj = info.GetValue("enumAllFunList_Ver", typeof(enumAllFunList_Ver));
            if (obj != null)
            {
                enumAllFunList_Ver ver = (enumAllFunList_Ver)obj;
                if (ver == enumAllFunList_Ver.versionNum_201902)
                {
                    UserFunList = (List<CUserFunctionList>)info.GetValue("UserFunList", typeof(List<CUserFunctionList>));
                }
            }
        }


        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("enumAllFunList_Ver", enumAllFunList_Ver.versionNum_201902);
            info.AddValue("UserFunList", UserFunList);
        }
        #endregion
    }
}
