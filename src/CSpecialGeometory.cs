/*
 * Data class for elements outside the geometric type range; it adds no fields and leaves all state
 * and serialization to CEleData.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 非几何元素（距离、角度、公差、输出等）的数据
    /// </summary>
    [Serializable]
    public class CSpecialGeometory : CEleData
    {
        public CSpecialGeometory()
        {
        }

        protected CSpecialGeometory(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
