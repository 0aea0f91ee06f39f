/*
 * Holds how an element was built: construction type, coordinate type, coordinate system name, unit
 * and measured points. It copies and serializes these values under a version tag. The owning
 * element data is only referenced through SetEleData and is neither copied nor saved.
 */
using System;
using System.Runtime.Serialization;
using CoordSystem;

namespace Inspect_Model
{
    /// <summary>
    /// 元素的创建数据：构造类型、坐标类型、坐标系名称、单位和采点
    /// </summary>
    [Serializable]
    public class CEleCreateData : ISerializable
    {
        public enumEleContructType eContructType { get; set; } = enumEleContructType.NU;
        public enumCoordType eCoordType { get; set; } = enumCoordType.Rectangular;
        public string sPcsName { get; set; } = "";
        public enumUnit eUnit { get; set; } = enumUnit.mm;

        /// <summary>
        /// Kept protected; outside code reads it through the virtual GetMeaPointList.
        /// </summary>
        protected CMeaPointList cMeaPointList { get; set; } = new CMeaPointList();

        /// <summary>
        /// 所属元素数据的引用，不保存
        /// </summary>
        protected CEleData cEleData = null;

        public CEleCreateData()
        {
        }

        public void SetEleData(CEleData cData)
        {
            this.cEleData = cData;
        }

        public virtual CMeaPointList GetMeaPointList()
        {
            return cMeaPointList;
        }

        /// <summary>
        /// Returns false on a null target. The target's point list is replaced by the result of
        /// cMeaPointList.Copy(), and the target's owner reference is left as it was.
        /// </summary>
        public virtual bool CopyTo(CEleCreateData cCreateData)
        {
            if (cCreateData == null)
            {
                return false;
            }
            cCreateData.eContructType = eContructType;
            cCreateData.eCoordType = eCoordType;
            cCreateData.sPcsName = sPcsName;
            cCreateData.eUnit = eUnit;
            cCreateData.cMeaPointList = cMeaPointList.Copy();
            return true;
        }

        #region 序列化
        public enum enumCEleCreateData_Ver
        {
            versionNum_202612 = 202612,
        }

        /// <summary>
        /// Field initializers run first, so a stream whose version tag is not 202612 yields an
        /// object with default values. The owner reference stays null until SetEleData is called.
        /// </summary>
        protected CEleCreateData(SerializationInfo info, StreamingContext context)
        {
            if (info.GetValue("enumCEleCreateData_Ver", typeof(enumCEleCreateData_Ver)) is enumCEleCreateData_Ver ver && ver == enumCEleCreateData_Ver.versionNum_202612)
            {
                eContructType = (enumEleContructType)info.GetValue("eContructType", typeof(enumEleContructType));
                eCoordType = (enumCoordType)info.GetValue("eCoordType", typeof(enumCoordType));
                sPcsName = (string)info.GetValue("sPcsName", typeof(string));
                eUnit = (enumUnit)info.GetValue("eUnit", typeof(enumUnit));
                cMeaPointList = (CMeaPointList)info.GetValue("cMeaPointList", typeof(CMeaPointList));
            }
        }

        /// <summary>
        /// The version tag has its own key; every key written here must match one that the reading
        /// constructor asks for.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCEleCreateData_Ver", enumCEleCreateData_Ver.versionNum_202612);
            info.AddValue("eContructType", eContructType);
            info.AddValue("eCoordType", eCoordType);
            info.AddValue("sPcsName", sPcsName);
            info.AddValue("eUnit", eUnit);
            info.AddValue("cMeaPointList", cMeaPointList);
        }
        #endregion
    }
}
