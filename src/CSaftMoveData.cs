/*
 * Holds two on/off flags and a distance as public fields, copies them onto another instance and
 * saves and restores them under a version tag.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CSaftMoveData : ISerializable
    {
        /// <summary>
        /// Public fields with no initializers: a new instance starts with both flags false and the
        /// distance 0.
        /// </summary>
        public bool bUseInMovePnt;
        public bool bUseOutMovePnt;
        public double dMovePntDis;
        #region 构造区域
        public CSaftMoveData()
        {
        }
        #endregion

        #region 方法区域
        /// <summary>
        /// 将数据同步到输入对象
        /// </summary>
        /// <param name="cSaftMoveData"></param>
        /// <returns></returns>
        public bool CopyTo(CSaftMoveData cSaftMoveData)
        {
            // A null target returns false with nothing copied; otherwise all three fields are
            // written and true is returned.
            if (cSaftMoveData == null)
            {
                return false;
            }

            cSaftMoveData.bUseInMovePnt = this.bUseInMovePnt;
            cSaftMoveData.bUseOutMovePnt = this.bUseOutMovePnt;
            cSaftMoveData.dMovePntDis = this.dMovePntDis;
            return true;
        }
        #endregion
        /// <summary>
        /// Public, unlike the version enums of the other classes; its only value, 201902, is the
        /// tag GetObjectData writes.
        /// </summary>
        public enum enumCSaftMoveData_Ver
        {
            versionNum_201902 = 201902,
        }

        protected CSaftMoveData(SerializationInfo info, StreamingContext context)
        {
            // Any other tag skips every read, leaving the flags false and the distance 0.
            enumCSaftMoveData_Ver version = (enumCSaftMoveData_Ver)info.GetValue("enumCSaftMoveData_Ver", typeof(enumCSaftMoveData_Ver));
            switch (version)
            {
                case enumCSaftMoveData_Ver.versionNum_201902:
                    bUseInMovePnt = (bool)info.GetValue("bUseInMovePnt", typeof(bool));
                    bUseOutMovePnt = (bool)info.GetValue("bUseOutMovePnt", typeof(bool));
                    dMovePntDis = (double)info.GetValue("dMovePntDis", typeof(double));
                    break;
            }
        }
        /// <summary>
        /// Not virtual, unlike GetObjectData in the other classes; its key names must match the
        /// reads in the constructor above.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCSaftMoveData_Ver", enumCSaftMoveData_Ver.versionNum_201902);
            info.AddValue("bUseInMovePnt", bUseInMovePnt);
            info.AddValue("bUseOutMovePnt", bUseOutMovePnt);
            info.AddValue("dMovePntDis", dMovePntDis);
        }
    }
}
