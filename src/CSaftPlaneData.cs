/*
 * Holds one safe-plane setting (a name, a usage mode, a point and a direction vector) and turns it
 * into GOTO-SAFE-PLANE command text. SetData fills it either from loose numbers, normalizing the
 * vector, or from another instance. CopyTo and GetData push the values into another instance, and
 * serialization writes a version tag followed by the four values.
 */
using CoordSystem;
using Language_Interface;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CSaftPlaneData : ISerializable
    {
        #region 成员变量属性声明
        public enumSaftPlaneUsingMode eUsingMode
        {
            get;
            set;
        }

        public string sSaftPlaneName
        {
            get;
            set;
        }

        public CPnt cPnt
        {
            get;
            set;
        } = new CPnt();

        public CVec cVec
        {
            get;
            set;
        } = new CVec();
        #endregion

        #region 构造函数
        /// <summary>
        /// Reset runs on construction, so a new instance starts with mode NU and an empty name.
        /// </summary>
        public CSaftPlaneData()
        {
            Reset();
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            eUsingMode = enumSaftPlaneUsingMode.NU;
            sSaftPlaneName = "";
            cPnt.Init();
            cVec.Init();
        }

        /// <summary>
        /// mode is cast straight to the enum without a range check. Normalize runs only after all
        /// three vector components are set, and the point is written into the existing cPnt object.
        /// </summary>
        public void SetData(string sname, int mode, double dx, double dy, double dz, double di, double dj, double dk)
        {
            this.sSaftPlaneName = sname;
            this.eUsingMode = (enumSaftPlaneUsingMode)mode;
            this.cPnt.X = dx;
            this.cPnt.Y = dy;
            this.cPnt.Z = dz;
            this.cVec.I = di;
            this.cVec.J = dj;
            this.cVec.K = dk;
            this.cVec.Normalize();
        }
        /// <summary>
        /// Writes into the target's existing cPnt and cVec through their CopyTo. GetData and the
        /// SetData overload below instead assign the results of Copy() to the properties, replacing
        /// those objects.
        /// </summary>
        public void CopyTo(CSaftPlaneData cSaftPlaneData)
        {
            cSaftPlaneData.eUsingMode = this.eUsingMode;
            cSaftPlaneData.sSaftPlaneName = this.sSaftPlaneName;
            this.cPnt.CopyTo(cSaftPlaneData.cPnt);
            this.cVec.CopyTo(cSaftPlaneData.cVec);

        }

        public void GetData(ref CSaftPlaneData target)
        {
            target.eUsingMode = this.eUsingMode;
            target.sSaftPlaneName = this.sSaftPlaneName;
            target.cPnt = this.cPnt.Copy();
            target.cVec = this.cVec.Copy();
        }

        public void SetData(CSaftPlaneData resoure)
        {
            this.eUsingMode = resoure.eUsingMode;
            this.sSaftPlaneName = resoure.sSaftPlaneName;
            this.cPnt = resoure.cPnt.Copy();
            this.cVec = resoure.cVec.Copy();
        }

        /// <summary>
        /// 用于生成待执行指令
        /// </summary>
        /// <returns></returns>
        public string GetCmd()
        {
            // Trimming writes back into sSaftPlaneName, so GetCmd also changes the stored name.
            // With mode NU or a blank name the result is ""; otherwise a name of " SP1 " gives
            // GOTO-SAFE-PLANE("SP1","<mode>"), where the second argument is the enum member name.
            this.sSaftPlaneName = this.sSaftPlaneName.Trim();
            string sCmd = "";
            if (eUsingMode != enumSaftPlaneUsingMode.NU && sSaftPlaneName.Length > 0)
            {
                sCmd = string.Format("GOTO-SAFE-PLANE(\"{0}\",\"{1}\")",
                    sSaftPlaneName, eUsingMode.ToString());
            }
            return sCmd;
        }
        #endregion

        #region 保存对象
        private enum enumSaftPlaneData_Ver
        {
            versionNum_201902 = 1, //版本号2019年02月
        }

        /// <summary>
        /// This constructor doesn't call Reset, so with an unknown tag sSaftPlaneName stays null,
        /// and cPnt and cVec keep their initializer objects.
        /// </summary>
        protected CSaftPlaneData(SerializationInfo info, StreamingContext context)
        {
            var val = info.GetValue("enumSaftPlaneData_Ver", typeof(enumSaftPlaneData_Ver));
            if (val != null)
            {
                if (val is enumSaftPlaneData_Ver enumVer)
                {

                    switch (enumVer)
                    {
                        case enumSaftPlaneData_Ver.versionNum_201902:
                            {
                                this.eUsingMode = (enumSaftPlaneUsingMode)info.GetValue("eUsingMode", typeof(enumSaftPlaneUsingMode));
                                this.sSaftPlaneName = (string)info.GetValue("sSaftPlaneName", typeof(string));
                                this.cPnt = (CPnt)info.GetValue("cPnt", typeof(CPnt));
                                this.cVec = (CVec)info.GetValue("cVec", typeof(CVec));
                                break;
                            }
                        default:
                            break;
                    }

                }

            }

        }

        /// <summary>
        /// The key names written here must match those the constructor above reads.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumSaftPlaneData_Ver", enumSaftPlaneData_Ver.versionNum_201902);
            info.AddValue("eUsingMode", eUsingMode);
            info.AddValue("sSaftPlaneName", sSaftPlaneName);
            info.AddValue("cPnt", cPnt);
            info.AddValue("cVec", cVec);
        }
        #endregion
    }
}
