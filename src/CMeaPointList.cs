/*
 * Wraps an ordered list of probe points together with display state: a show flag, a drawing start
 * index and an optional picture. Copy, CopyTo and Exchange duplicate each point and clone the
 * picture, with Exchange also converting units. CopyToMcs builds a bare list of transformed points
 * only. The index-checked accessors return null or do nothing when out of range, whereas the
 * indexer and Insert let the list's own exceptions through.
 */
using CoordSystem;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 采点集合
    /// </summary>
    [Serializable]
    public class CMeaPointList:ISerializable
    {
        /// <summary>
        /// Points are stored by reference, so Add, Insert, Replace and the indexer setter keep the
        /// caller's instance.
        /// </summary>
        protected List<CMeaPoint> ListPnts = new List<CMeaPoint>();
        public bool isDisMeaPnts
        {
            get;
            set;
        }=true;
        /// <summary>
        /// Not written by GetObjectData, so a deserialized list starts from this initial 0.
        /// </summary>
        public int nDrawStartIndex=0;
        public Image cMeaPntsPic
        {
            get;
            set;
        }
        public CMeaPointList()
        {
            isDisMeaPnts = true;
        }
        public int Count
        {
            get
            {
                return ListPnts.Count;
            }
        }
        public CMeaPoint this[int index]
        {
            get
            {
                return ListPnts[index] ;
            }
            set
            {
                ListPnts[index] = value;
            }
        }
        public void Add(CMeaPoint Pnt)
        {
            ListPnts.Add(Pnt);
        }
        /// <summary>
        /// Returns the stored instance itself, or null for an index outside 0 to Count-1.
        /// </summary>
        public CMeaPoint Get(int Index)
        {
            if (Index >= 0 && Index< ListPnts.Count)
            {
                return ListPnts[Index];
            }
            return null;
        }
        /// <summary>
        /// 将相对于被测坐标系下的采点转换到当前坐标系下
        /// </summary>
        /// <param name="Index"></param>
        /// <param name="IPcs"></param>
        /// <returns></returns>
        public CMeaPoint GetCur(int Index, IDataTransFormPcs IPcs)
        {
            // Returns a transformed copy, so the stored point is unchanged; null when out of
            // range.
            if (Index >= 0 && Index < ListPnts.Count)
            {
                return ListPnts[Index].CopyToCur(IPcs);
            }
            return null;
        }
        /// <summary>
        /// 数据复制
        /// </summary>
        /// <returns></returns>
        public CMeaPointList Copy()
        {
            CMeaPointList ptList = new CMeaPointList();

            ptList.nDrawStartIndex = nDrawStartIndex;
            ptList.isDisMeaPnts = isDisMeaPnts;
            if (cMeaPntsPic!=null)
            {
                // The picture is cloned, so each list owns its own image.
                ptList.cMeaPntsPic = cMeaPntsPic.Clone() as Image;
            }
            for (int i = 0; i < ListPnts.Count; i++)
            {
                ptList.Add(ListPnts[i].Copy());
            }
            return ptList;

        }
        //数据拷贝
        public bool CopyTo(CMeaPointList ptlist)
        {
            // A null target returns false and nothing is changed.
            if (ptlist==null)
            {
                return false;
            }
            ptlist.nDrawStartIndex = nDrawStartIndex;
            ptlist.isDisMeaPnts = isDisMeaPnts;
            // When this list has no picture the target keeps whatever picture it already had.
            if (cMeaPntsPic!=null)
            {
                ptlist.cMeaPntsPic = cMeaPntsPic.Clone() as Image;
            }
            //重新拷贝点信息
            ptlist.Clear();
            for (int i = 0; i < ListPnts.Count; i++)
            {
                ptlist.Add(ListPnts[i].Copy());
            }
            return true;
        }
        /// <summary>
        /// 复制转化到新的单位，主要用于界面编辑过程中使用
        /// </summary>
        /// <param name="funit"></param>
        /// <param name="tunit"></param>
        /// <returns></returns>
        public CMeaPointList Exchange(enumUnit funit,enumUnit tunit)
        {
            // Copies display state like Copy, but each point is converted by CMeaPoint.Exchange.
            CMeaPointList ptList = new CMeaPointList();

            ptList.nDrawStartIndex = nDrawStartIndex;
            ptList.isDisMeaPnts = isDisMeaPnts;

            if (cMeaPntsPic != null)
            {
                ptList.cMeaPntsPic = cMeaPntsPic.Clone() as Image;
            }
            for (int i = 0; i < ListPnts.Count; i++)
            {
                ptList.Add(ListPnts[i].Exchange(funit, tunit));
            }
            return ptList;

        }
        /// <summary>
        ///   往被测坐标系下坐标转换，主要用于存储数据
        /// </summary>
        /// <param name="IPcs"></param>
        /// <returns></returns>
        public CMeaPointList CopyToMcs(IDataTransFormPcs IPcs)
        {
            // Only points are carried over: the new list has the default show flag, start index 0
            // and no picture.
            CMeaPointList ptList = new CMeaPointList();
            for (int i = 0; i < ListPnts.Count; i++)
            {
                ptList.Add(ListPnts[i].CopyToMcs(IPcs));
            }
            return ptList;
        }
        /// <summary>
        /// 删除指定采点
        /// </summary>
        /// <param name="Index"></param>
        public void RemoveAt(int Index)
        {
            if (Index >= 0 && Index < ListPnts.Count)
            {
                ListPnts.RemoveAt(Index);
            }
        }

        public void Clear()
        {
            ListPnts.Clear();
        }

        /// <summary>
        /// Unlike Clear, also drops the picture; the show flag and start index are kept.
        /// </summary>
        public void ClearAll()
        {
            ListPnts.Clear();
            cMeaPntsPic = null;
        }

        /// <summary>
        /// No range check: an index below 0 or above Count throws from the list, while Count itself
        /// appends.
        /// </summary>
        public void Insert(int Index, CMeaPoint Pnt)
        {
            ListPnts.Insert(Index,Pnt);

        }

        /// <summary>
        /// Out-of-range indices are ignored rather than appending.
        /// </summary>
        public void Replace(int Index, CMeaPoint NewPnt)
        {
            if (Index >= 0 && Index < ListPnts.Count)
            {
                ListPnts[Index] = NewPnt;
            }
        }

        private enum enumMeaPointList_Ver
        {
            versionNum_201902 = 1,
        }
        protected CMeaPointList(SerializationInfo info, StreamingContext context)
        {
            enumMeaPointList_Ver version = (enumMeaPointList_Ver)info.GetValue("enumMeaPointList_Ver", typeof(enumMeaPointList_Ver));
            switch (version)
            {
                case enumMeaPointList_Ver.versionNum_201902:
                    isDisMeaPnts = (bool)info.GetValue("isDisMeaPnts", typeof(bool));
                    cMeaPntsPic = (Image)info.GetValue("cMeaPntsPic", typeof(Image));
                    // The stored list object replaces the one from the field initializer.
                    ListPnts = (List<CMeaPoint>)info.GetValue("ListPnts", typeof(List<CMeaPoint>));
                    break;
            }
        }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumMeaPointList_Ver", enumMeaPointList_Ver.versionNum_201902);
            info.AddValue("isDisMeaPnts", isDisMeaPnts);
            info.AddValue("cMeaPntsPic", cMeaPntsPic);
            info.AddValue("ListPnts", ListPnts);
        }
    }
}
