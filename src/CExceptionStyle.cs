/*
 * Keeps exception or status messages. CExceptionBase records a severity, text and note plus a time
 * stamp taken when it is created or reset. CExceptionBaseList wraps a private List of these
 * records and passes each call straight through to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;

namespace Inspect_Model
{
    public class CExceptionBaseList
    {
        /// <summary>
        /// 存储数据
        /// </summary>
        private List<CExceptionBase> fList = new List<CExceptionBase>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public CExceptionBaseList()
        {
        }

        #region 属性

        /// <summary>
        /// 取出指定Item
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CExceptionBase this[int index]
        {
            get
            {
                // The index goes straight to List, so a value outside 0 to Count-1 throws
                // ArgumentOutOfRangeException; RemoveAt behaves the same way.
                return fList[index];
            }
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public int Count
        {
            get
            {
                return fList.Count;
            }
        }

        #endregion



        #region 公共方法

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="ThisObj"></param>
        public void Add(CExceptionBase ThisObj)
        {
            fList.Add(ThisObj);
        }

        /// <summary>
        /// 删除指定
        /// </summary>
        /// <param name="ThisObj"></param>
        public void Remove(CExceptionBase ThisObj)
        {
            // List.Remove deletes only the first matching entry and does nothing when the item is
            // absent.
            fList.Remove(ThisObj);
        }

        /// <summary>
        /// 删除指定
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            fList.RemoveAt(index);
        }

        /// <summary>
        ///清空
        /// </summary>
        public void Clear()
        {
            fList.Clear();
        }
        #endregion
    }

    public class CExceptionBase
    {
        public enumExcType eExcType = enumExcType.Tip;           //异常信息严重级别
        public string sExcInfo = "";                             //异常信息
        public string sExcNote = "";                             //异常备注
        public string sExcTime = "";                             //异常时间
        /// <summary>
        /// Time only, no date: a record made at 14:05:09 gets "14-05-09".
        /// </summary>
        private string sTimeFormat = "HH-mm-ss";
        /// <summary>
        /// The time stamp comes from the local clock during construction, so it marks when the
        /// record was built, not when it was added to a list.
        /// </summary>
        public CExceptionBase(enumExcType type,string info,string note)
        {
            eExcType = type;
            sExcInfo = info;
            sExcNote = note;
            sExcTime = DateTime.Now.ToString(sTimeFormat);//获取当前时间
        }
        /// <summary>
        /// 情况内部数据
        /// </summary>
        public void reset()
        {
            // Severity returns to Tip and both texts to empty, but the time stamp is refreshed to
            // the moment of the reset rather than cleared.
            eExcType = enumExcType.Tip;
            sExcInfo = "";
            sExcNote = "";
            sExcTime = DateTime.Now.ToString(sTimeFormat);//获取当前时间
        }
    }
}
