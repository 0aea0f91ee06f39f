/*
 * Keeps an ordered list of CFunction entries with index access, add, remove and clear, plus a deep
 * Copy that clones each entry. The whole list is serialized under one key together with a version
 * tag, and each CFunction serializes itself within it.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable()]
    public class CFunctionList : ISerializable
    {
        /// <summary>
        /// Unlike most other classes here, the stored tag value is 1, not 201902. The reader
        /// compares against this enum, so the number must stay as it is for existing files to load.
        /// </summary>
        private enum enumFunctionList_Ver { versionNum_201902 = 1 };
        /// <summary>
        /// Public field, so callers can also change the list directly, bypassing the wrapper
        /// methods.
        /// </summary>
        public List<CFunction> FunList = new List<CFunction>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public CFunctionList()
        {
            // A new instance starts empty, because DefaultData only clears the list.
            DefaultData();
        }

        /// <summary>
        /// 重置  默认值
        /// </summary> 
        public void DefaultData()
        {
            FunList.Clear();
        }

        #region 属性

        /// <summary>
        /// 取出指定Item
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CFunction this[int index]
        {
            get
            {
                return this.FunList[index];
            }
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public int Count
        {
            get
            {
                return this.FunList.Count;
            }
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="ThisObj"></param>
        public void Add(CFunction ThisObj)
        {
            this.FunList.Add(ThisObj);
        }

        /// <summary>
        /// 删除指定
        /// </summary>
        /// <param name="ThisObj"></param>
        public void Remove(CFunction ThisObj)
        {
            this.FunList.Remove(ThisObj);
        }

        /// <summary>
        /// 删除指定
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            this.FunList.RemoveAt(index);
        }

        /// <summary>
        ///清空
        /// </summary>
        public void Clear()
        {
            this.FunList.Clear();
        }
        #endregion

        #region 复制
        public CFunctionList Copy()
        {
            // The new list is already empty after its constructor. Each entry is then cloned with
            // CFunction.Copy, so editing the copy's entries does not touch the originals.
            CFunctionList r = new CFunctionList();
            r.FunList.Clear();
            for (int i = 0; i < this.FunList.Count; i++)
            {
                r.FunList.Add(this.FunList[i].Copy());
            }
            return r;
        }
        #endregion

        #region 序列化、反序列化支持信息
        //构造函数，反序列化支持
        protected CFunctionList(SerializationInfo info, StreamingContext context)
        {
            // This constructor does not call DefaultData. The field initializer supplies an empty
            // list, which an unknown tag leaves in place.
            var Ver = info.GetValue("enumFunctionList_Ver", typeof(enumFunctionList_Ver));
            if (Ver != null)
            {
                switch (((enumFunctionList_Ver)Ver))
                {
                    case enumFunctionList_Ver.versionNum_201902:
                        FunList = (List<CFunction>)info.GetValue("FunList", typeof(List<CFunction>));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 对象数据序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumFunctionList_Ver", enumFunctionList_Ver.versionNum_201902);
            info.AddValue("FunList", this.FunList);
        }
        #endregion

    }
}
