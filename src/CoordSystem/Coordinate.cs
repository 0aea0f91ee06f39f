/*
 * Keeps the coordinate type used for report output and serializes it with a version tag.
 * GetObjectData writes the tag and eCoordType. The deserializing constructor reads eCoordType back
 * only when the stored tag equals versionNum_202612.
 */
using System;
using System.Runtime.Serialization;

namespace CoordSystem
{
    /// <summary>
    /// 报告输出的坐标设置：坐标类型
    /// </summary>
    [Serializable]
    public class Coordinate : ISerializable
    {
        public enumCoordType eCoordType { get; set; } = enumCoordType.Rectangular;

        public Coordinate()
        {
        }

        #region 序列化
        private enum enumCoordinate_Ver
        {
            versionNum_202612 = 202612,
        }

        protected Coordinate(SerializationInfo info, StreamingContext context)
        {
            // With any other tag value the property keeps its Rectangular initializer, which has
            // already run before this constructor body.
            if (info.GetValue("enumCoordinate_Ver", typeof(enumCoordinate_Ver)) is enumCoordinate_Ver ver && ver == enumCoordinate_Ver.versionNum_202612)
            {
                eCoordType = (enumCoordType)info.GetValue("eCoordType", typeof(enumCoordType));
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCoordinate_Ver", enumCoordinate_Ver.versionNum_202612);
            info.AddValue("eCoordType", eCoordType);
        }
        #endregion
    }
}
