/*
 * Holds one probe measurement point: its position and direction, the back and safety points, the
 * names of the probe pose and safety plane used before reaching it, its selection and measurement
 * state, compensation values and a sequence index. Instances are filled through the six-coordinate
 * constructor or SetData, cleared with ReSet, and duplicated field by field with Copy or CopyTo.
 * GetObjectData writes every property under a fixed key together with a version tag. The protected
 * constructor reads them back by falling from the newest version case into the older one, so older
 * streams still load.
 */
using System;
using System.Collections.Generic;
using CoordSystem;  //坐标系统
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace Inspect_Model
{
    /// <summary>
    /// 读针类型
    /// </summary>
    [Serializable]
    public class CElectordPoint : ISerializable
    {
        /// <summary>
        /// Leaves every property at its initialiser value; this is the constructor that Copy uses,
        /// and that CopyTo uses when it has to create a target.
        /// </summary>
        public CElectordPoint()
        {
        }
        /// <summary>
        /// 点名 编码
        /// </summary>
        public string sName { get; set; } = "";

        /// <summary>
        /// 探针点
        /// </summary>
        public CPnt cPnt { get; set; } = new CPnt();

        /// <summary>
        /// 探针方向
        /// </summary>
        public CVec cVec { get; set; } = new CVec();

        /// <summary>
        /// 退点
        /// </summary>
        public CPnt cBackPoint { get; set; } = new CPnt();

        /// <summary>
        /// 安全点
        /// </summary>
        public CPnt cSaftyPoint { get; set; } = new CPnt();

        /// <summary>
        /// 走当前点前采取的探针姿态名称
        /// </summary>
        public string sProbeName { get; set; } = "";

        /// <summary>
        /// 走当前点前采取的安全平面名称
        /// </summary>
        public string sSaftyPlaneName { get; set; } = "";

        /// <summary>
        /// 选中状态
        /// </summary>
        public bool bSelected { get; set; } = true;

        /// <summary>
        /// 测量状态
        /// </summary>
        public int nMeasureState { get; set; } = 0;// 0：未测量，1：测量成功，2：测量失败

        /// <summary>
        /// 记录在探针应力补偿系数
        /// </summary>
        public double dT { get; set; } = 0.0;

        /// <summary>
        /// 记录基于探针应力补偿系数散布
        /// </summary>
        public double dZT { get; set; }

        /// <summary>
        /// 记录补偿后X Y 散布
        /// </summary>
        public double dXYT { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int nIndex { get; set; } = -1;





        /// <summary>
        /// Runs ReSet before writing the coordinates, so the fields ReSet covers hold its defaults;
        /// for example new CElectordPoint(1, 2, 3, 0, 0, 1) has X 1, Y 2, Z 3, direction (0, 0, 1),
        /// an empty name and nIndex -1.
        /// </summary>
        public CElectordPoint(double dx, double dy, double dz, double di, double dj, double dk)
        {
            ReSet();
            cPnt.X = dx;
            cPnt.Y = dy;
            cPnt.Z = dz;
            cVec.I = di;
            cVec.J = dj;
            cVec.K = dk;
        }

        /// <summary>
        /// Overwrites the position, direction, names, selection and dT in place on the existing
        /// cPnt and cVec objects. The back point, safety point, measurement state, index, dZT, dXYT
        /// and eState keep their previous values, so call ReSet first when a clean point is wanted.
        /// </summary>
        public void SetData(double dx, double dy, double dz, double di, double dj, double dk,
            string sPointName, string sProbeName, string sSafePlaneName, bool bSelected, double dT)
        {
            cPnt.X = dx;
            cPnt.Y = dy;
            cPnt.Z = dz;
            cVec.I = di;
            cVec.J = dj;
            cVec.K = dk;
            sName = sPointName;
            this.sProbeName = sProbeName;
            this.sSaftyPlaneName = sSafePlaneName;
            this.bSelected = bSelected;
            this.dT = dT;
        }

        /// <summary>
        /// 重置为默认值
        /// </summary>
        public void ReSet()
        {
            sName = "";
            // The point objects are cleared through their own Init rather than replaced, so any
            // other reference to the same cPnt or cVec sees the result of Init as well.
            cPnt.Init();
            cVec.Init();
            cBackPoint.Init();
            cSaftyPoint.Init();
            bSelected = true;
            sProbeName = "";
            sSaftyPlaneName = "";
            nMeasureState = 0;
            dT = 0;
            nIndex = -1;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public void CopyTo(ref CElectordPoint cTarget)
        {
            // A null target is replaced by a new point, which is why the parameter is passed by
            // ref; the caller's variable then refers to that new instance.
            if (cTarget == null) cTarget = new CElectordPoint();

            cTarget.sName = this.sName;
            // The point and direction values go into the target's existing objects through their
            // CopyTo, so no reference is assigned and source and target don't share a CPnt or CVec
            // object.
            this.cPnt.CopyTo(cTarget.cPnt);
            this.cVec.CopyTo(cTarget.cVec);
            this.cBackPoint.CopyTo(cTarget.cBackPoint);
            this.cSaftyPoint.CopyTo(cTarget.cSaftyPoint);
            cTarget.bSelected = this.bSelected;
            cTarget.sProbeName = this.sProbeName;
            cTarget.sSaftyPlaneName = this.sSaftyPlaneName;
            cTarget.nMeasureState = this.nMeasureState;
            cTarget.dT = this.dT;
            cTarget.dZT = this.dZT;
            cTarget.dXYT = this.dXYT;
            cTarget.nIndex = this.nIndex;
            cTarget.eState = this.eState;
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public CElectordPoint Copy()
        {
            // Builds a new point with the same field-by-field steps as CopyTo, so when a property
            // is added, both methods need the same extra line.
            CElectordPoint cTarget = new CElectordPoint();

            cTarget.sName = this.sName;
            this.cPnt.CopyTo(cTarget.cPnt);
            this.cVec.CopyTo(cTarget.cVec);
            this.cBackPoint.CopyTo(cTarget.cBackPoint);
            this.cSaftyPoint.CopyTo(cTarget.cSaftyPoint);
            cTarget.bSelected = this.bSelected;
            cTarget.sProbeName = this.sProbeName;
            cTarget.sSaftyPlaneName = this.sSaftyPlaneName;
            cTarget.nMeasureState = this.nMeasureState;
            cTarget.dT = this.dT;
            cTarget.dZT = this.dZT;
            cTarget.dXYT = this.dXYT;
            cTarget.nIndex = this.nIndex;
            cTarget.eState = this.eState;

            return cTarget;
        }

        /// <summary>
        /// Declared after the copy methods but handled like the other properties: both copy methods
        /// copy it and GetObjectData writes it under the key eState.
        /// </summary>
        public enumPointState eState { get; set; } = enumPointState.SP_NN;

        #region//序列化
        /// <summary>
        /// GetObjectData writes this numeric value, and the reading constructor uses it to decide
        /// which keys exist; a 202612 stream adds nIndex on top of the 201902 keys.
        /// </summary>
        public enum enumElectordPoint_Ver
        {
            versionNum_201902 = 201902,
            versionNum_202612 = 202612,
            //以后新增项放在后面，不要再增加旧的，较小的数值了
        }

        /// <summary>
        /// Only a recognised version loads anything; otherwise the property initialisers stay, such
        /// as bSelected true and nIndex -1. A version 201902 stream holds no nIndex, so it stays -1.
        /// </summary>
        protected CElectordPoint(SerializationInfo info, StreamingContext context)
        {
            // GetValue throws a SerializationException when a key is absent, so a stream without a
            // version entry fails here rather than falling back to defaults.
            object value = info.GetValue("enumElectordPoint_Ver", typeof(enumElectordPoint_Ver));

            if (value != null && value is enumElectordPoint_Ver)
            {
                enumElectordPoint_Ver ver = (enumElectordPoint_Ver)value;
                switch (ver)
                {
                    case enumElectordPoint_Ver.versionNum_202612:
                        this.nIndex = (Int32)info.GetValue("nIndex", typeof(Int32));
                        // After reading nIndex, control jumps into the 201902 case, so the keys
                        // both versions share are read in one place; a newer version would read
                        // its own keys and then jump to 202612 in the same way.
                        goto case enumElectordPoint_Ver.versionNum_201902;
                    case enumElectordPoint_Ver.versionNum_201902:

                        this.sName = (String)info.GetValue("sName", typeof(String));
                        // These assignments replace the objects created by the property
                        // initialisers with the deserialized ones.
                        this.cPnt = (CPnt)info.GetValue("cPnt", typeof(CPnt));
                        this.cVec = (CVec)info.GetValue("cVec", typeof(CVec));
                        this.cBackPoint = (CPnt)info.GetValue("cBackPoint", typeof(CPnt));
                        this.cSaftyPoint = (CPnt)info.GetValue("cSaftyPoint", typeof(CPnt));
                        this.dT = (Double)info.GetValue("dT", typeof(Double));
                        this.dXYT = (Double)info.GetValue("dXYT", typeof(Double));
                        this.dZT = (Double)info.GetValue("dZT", typeof(Double));

                        this.sProbeName = (String)info.GetValue("sProbeName", typeof(String));
                        this.sSaftyPlaneName = (String)info.GetValue("sSaftyPlaneName", typeof(String));
                        this.nMeasureState = (Int32)info.GetValue("nMeasureState", typeof(Int32));
                        this.bSelected = (Boolean)info.GetValue("bSelected", typeof(Boolean));

                        this.eState = (enumPointState)info.GetValue("eState", typeof(enumPointState));
                        break;
                }
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The stream is always tagged 202612, so nIndex must be written along with the rest.
            // Keys are looked up by name, so the order of the AddValue calls doesn't matter to the
            // reader.
            info.AddValue("enumElectordPoint_Ver", enumElectordPoint_Ver.versionNum_202612);
            info.AddValue("nIndex", nIndex);
            info.AddValue("sName", sName);
            info.AddValue("cPnt", cPnt);
            info.AddValue("cVec", cVec);
            info.AddValue("cBackPoint", cBackPoint);
            info.AddValue("cSaftyPoint", cSaftyPoint);
            info.AddValue("dT", dT);
            info.AddValue("dXYT", dXYT);
            info.AddValue("dZT", dZT);
            info.AddValue("sProbeName", sProbeName);
            info.AddValue("sSaftyPlaneName", sSaftyPlaneName);
            info.AddValue("nMeasureState", nMeasureState);
            info.AddValue("bSelected", bSelected);
            info.AddValue("eState", eState);
        }

        #endregion
    }
}
