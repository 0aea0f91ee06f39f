/*
 * Holds up to 17 parameter names that are read by position. Each accessor returns the element at
 * one fixed index, from 0 for XName to 16 for PRName, and returns null instead of throwing when
 * the list is too short. For a list of 3 names, XName, YName and ZName return them and every later
 * accessor returns null.
 */
using System.Collections.Generic;

namespace Inspect_Model
{
    /// <summary>
    /// Inherits List&lt;string&gt; unchanged, so Add, Insert and removals shift which name each
    /// accessor returns.
    /// </summary>
    public class CItemNameList : List<string>
    {
        #region 构造
        public CItemNameList() { }
        #endregion

        #region 成员方法
        /// <summary>
        /// 第一个参数名
        /// </summary>
        /// <returns></returns>
        public string XName()
        {
            // The Count guard turns an empty list into a null result instead of an
            // ArgumentOutOfRangeException.
            if (0 < Count)
            {
                return this[0];
            }
            return null;
        }

        /// <summary>
        /// 第二个参数名
        /// </summary>
        /// <returns></returns>
        public string YName()
        {
            if (1 < Count)
            {
                return this[1];
            }
            return null;
        }

        /// <summary>
        /// 第三个参数名
        /// </summary>
        /// <returns></returns>
        public string ZName()
        {
            if (2 < Count)
            {
                return this[2];
            }
            return null;
        }

        /// <summary>
        /// 第四个参数名
        /// </summary>
        /// <returns></returns>
        public string IName()
        {
            if (3 < Count)
            {
                return this[3];
            }
            return null;
        }

        /// <summary>
        /// 第五个参数名
        /// </summary>
        /// <returns></returns>
        public string JName()
        {
            if (4 < Count)
            {
                return this[4];
            }
            return null;
        }

        /// <summary>
        /// 第六个参数名
        /// </summary>
        /// <returns></returns>
        public string KName()
        {
            if (5 < Count)
            {
                return this[5];
            }
            return null;
        }

        /// <summary>
        /// 第七个参数名
        /// </summary>
        /// <returns></returns>
        public string MIName()
        {
            if (6 < Count)
            {
                return this[6];
            }
            return null;
        }

        /// <summary>
        /// 第八个参数名
        /// </summary>
        /// <returns></returns>
        public string MJName()
        {
            if (7 < Count)
            {
                return this[7];
            }
            return null;
        }

        /// <summary>
        /// 第九个参数名
        /// </summary>
        /// <returns></returns>
        public string MKName()
        {
            if (8 < Count)
            {
                return this[8];
            }
            return null;
        }

        /// <summary>
        /// 第十个参数名
        /// </summary>
        /// <returns></returns>
        public string TName()
        {
            if (9 < Count)
            {
                return this[9];
            }
            return null;
        }

        /// <summary>
        /// Indexes continue after TName, from 10 for DiameterName to 16 for PRName; each accessor
        /// needs Count of at least its index plus one.
        /// </summary>
        public string DiameterName()
        {
            if (10 < Count)
            {
                return this[10];
            }
            return null;
        }

        public string RadiusName()
        {
            if (11 < Count)
            {
                return this[11];
            }
            return null;
        }

        public string LengthName()
        {
            if (12 < Count)
            {
                return this[12];
            }
            return null;
        }

        public string WidthName()
        {
            if (13 < Count)
            {
                return this[13];
            }
            return null;
        }

        public string AngleName()
        {
            if (14 < Count)
            {
                return this[14];
            }
            return null;
        }

        public string PAName()
        {
            if (15 < Count)
            {
                return this[15];
            }
            return null;
        }

        /// <summary>
        /// PRName is the last slot: names past index 16 stay in the list, but no accessor reads
        /// them.
        /// </summary>
        public string PRName()
        {
            if (16 < Count)
            {
                return this[16];
            }
            return null;
        }
        #endregion
    }
   
}
