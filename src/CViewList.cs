/*
 * Holds a project's views in a private list keyed by view name, matched exactly and
 * case-sensitively. Reads return copies, while AddView stores the caller's object, and SetViewList
 * and Copy store copies. The whole list serializes as a single versioned value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CViewList : ISerializable
    {
        private List<CViewData> cViewList;
        public CViewList()
        {
            cViewList = new List<CViewData>();
        }  
        public CViewData GetView(string sName)
        {        
            // Returns a copy of the first view named sName, or null through ?. when none matches.
            return cViewList.Find(viewData => viewData.sViewName == sName)?.Copy();
        }
        public int AddView(CViewData cNewView)
        {
            if (cNewView == null)
            {
                return -1;
            }
            // A view with the same name is replaced at its existing position; otherwise the new
            // view is appended. Either way the caller's object is stored, not a copy. Returns -1
            // only for null and 0 otherwise.
            var existView = cViewList.Find(viewData => viewData.sViewName == cNewView.sViewName);
            if (existView != null)
            {
                cViewList[cViewList.IndexOf(existView)] = cNewView;
            }
            else
            {
                cViewList.Add(cNewView);
            }

            return 0;
        }
        /// <summary>
        /// 深复制
        /// </summary>
        /// <returns>深复制对象</returns>
        public CViewList Copy()
        {
            CViewList cViewListTemp = new CViewList();
            // Uses GetViewList so each view is copied, its camera too.
            cViewListTemp.cViewList = GetViewList();            
            return cViewListTemp;
        }
        /// <summary>
        ///     复位
        /// </summary>
        public void ReSet()
        {
            cViewList.Clear();
        }

        /// <summary>
        /// 获取视图列表的深复制列表
        /// </summary>
        public List<CViewData> GetViewList()
        {
            // Each view goes through CViewData.Copy, so callers can edit the returned views
            // without touching this list.
            List<CViewData> cDataList = new List<CViewData>();
            foreach (CViewData cData in cViewList)
            {
                cDataList.Add(cData.Copy());
            }

            return cDataList;
        }

        /// <summary>
        /// 设置视图列表
        /// </summary>
        /// <param name="ViewList">新的视图列表</param>
        public bool SetViewList(List<CViewData> ViewList)
        {
            //删除原来的视图列表
            cViewList.Clear();
            // The old list is cleared before the new one is read, so a null argument throws after
            // leaving the list empty.
            foreach (CViewData cData in ViewList)
            {
                cViewList.Add(cData.Copy());
            }

            return true;
        }
        #region 序列化

        private enum enumViewList_Ver : int
        {
            versionNum_201902 = 1,
        }

        /// <summary>
        /// This constructor does not call the parameterless one, and cViewList has no initializer.
        /// An unknown or mistyped version tag therefore leaves cViewList null.
        /// </summary>
        protected CViewList(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumViewList_Ver", typeof(enumViewList_Ver));
            if (objVer != null)
            {
                enumViewList_Ver ver;
                if (objVer is enumViewList_Ver)
                {
                    ver = (enumViewList_Ver)objVer;
                    switch (ver)
                    {
                        case enumViewList_Ver.versionNum_201902:
                            {
                                this.cViewList = info.GetValue("cViewList", typeof(List<CViewData>)) as List<CViewData>;
                            }
                            break;
                        default:
                            break;

                    }
                }
            }
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumViewList_Ver", enumViewList_Ver.versionNum_201902);
            info.AddValue("cViewList", cViewList);
        }
        #endregion

    }
}
