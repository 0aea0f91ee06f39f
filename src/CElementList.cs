/*
 * A list of elements whose Copy makes a shallow copy: a new list holding the same element objects.
 */
using System.Collections.Generic;

namespace Inspect_Model
{
    /// <summary>
    /// 元素列表
    /// </summary>
    public class CElementList : List<CElement>
    {
        /// <summary>
        /// 新的列表，元素对象与本列表相同
        /// </summary>
        public CElementList Copy()
        {
            CElementList cList = new CElementList();
            cList.AddRange(this);
            return cList;
        }
    }
}
