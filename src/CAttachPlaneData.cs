/*
 * Holds a named attached plane as an actual point and direction, read from measured geometry in
 * the current coordinate system, beside a nominal point and direction, plus a mode that picks the
 * command string produced. SetDataByGeo fills both pairs from a geometry object, and NorEqualAct
 * can then overwrite the nominal pair with the actual one. The command getters read only the mode
 * and the name. The copy members write values into the target's existing point and vector objects
 * instead of swapping references, and the ISerializable pair stores everything under a version
 * tag.
 */
using CoordSystem;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 检测步骤内部使用的记录数据存储
    /// </summary>
    [Serializable]
    public class CAttachPlaneData:ISerializable
    {
        //名称
        public string sPlaneName { get; set; }
        /// <summary>
        /// Selects the command in GetManualAuxCmd and GetAutoAuxCmd; only ProjtionMode and
        /// VectorMode yield a non-empty string, and Reset sets NU.
        /// </summary>
        public enumAttachVectorMode eMode { get; set; }

        public CAttachPlaneData()
        {
            // The four point and vector properties are created by their initializers before this
            // body runs, so Reset can call Init on them without a null check.
            Reset();
        }
        /// <summary>
        /// 初始化特征元素重置
        /// </summary>
        public void Reset()
        {
            sPlaneName = "";
            eMode = enumAttachVectorMode.NU;
            cActVec.Init();
            cNorVec.Init();
            cActPnt.Init();
            cNorPnt.Init();
        }
        /// <summary>
        /// 数据复制到对象cAttachPlaneData
        /// </summary>
        /// <param name="cAttachPlaneData"></param>
        public void CopyTo(CAttachPlaneData cAttachPlaneData)
        {
            // The target must be non-null and its four point and vector objects must exist,
            // because values are written into them rather than the references being replaced;
            // afterwards the two instances still hold separate objects.
            cAttachPlaneData.sPlaneName = sPlaneName;
            cAttachPlaneData.eMode = eMode;
            cActVec.CopyTo(cAttachPlaneData.cActVec);
            cNorVec.CopyTo(cAttachPlaneData.cNorVec);
            cActPnt.CopyTo(cAttachPlaneData.cActPnt);
            cNorPnt.CopyTo(cAttachPlaneData.cNorPnt);
        }
        /// <summary>
        /// 数据复制到指定参数，包括矩阵也一块
        /// </summary>
        /// <param name="target"></param>
        public void GetData(ref CAttachPlaneData target)
        {
            // The target reference is only written through, never reassigned; like CopyTo it fills
            // the target's existing objects, here by calling SetData on each.
            target.sPlaneName = sPlaneName;
            target.eMode = eMode;
            target.cActVec.SetData(cActVec);
            target.cNorVec.SetData(cNorVec);
            target.cActPnt.SetData(cActPnt);
            target.cNorPnt.SetData(cNorPnt);
        }
        /// <summary>
        /// 数据从指定对象复制而来，包括矩阵也一块
        /// </summary>
        /// <param name="source"></param>
        public void SetData(CAttachPlaneData source)
        {
            // Counterpart of GetData: this instance pulls every value from source, whose objects
            // are left as they were.
            sPlaneName = source.sPlaneName;
            eMode = source.eMode;
            cActVec.SetData(source.cActVec);
            cNorVec.SetData(source.cNorVec);
            cActPnt.SetData(source.cActPnt);
            cNorPnt.SetData(source.cNorPnt);
        }
        /// <summary>
        /// 数据使用CNormalGeometory更新,通过数据接口将采点转到当前坐标系下
        /// </summary>
        /// <param name="IPcs"></param>
        /// <param name="cPlan"></param>
        public void SetDataByGeo(IDataTransFormPcs IPcs, CNormalGeometory cPlan)
        {
            // A null geometry leaves every stored value as it was.
            if (cPlan == null)
            {
                return;
            }
            double x = 0;
            double y = 0;
            double z = 0;
            double I = 0;
            double J = 0;
            double K = 1.0f;

            // Actual values go through the transform interface so they land in the current
            // coordinate system; the same six locals are then reused for the nominal read.
            cPlan.GetCurXYZ(IPcs, ref x, ref y, ref z);
            cPlan.GetCurIJK(IPcs, ref I, ref J, ref K);
            cActPnt.X = x;
            cActPnt.Y = y;
            cActPnt.Z = z;
            cActVec.I = I;
            cActVec.J = J;
            cActVec.K = K;

            // The nominal getters take no transform, so nominal values are stored as the geometry
            // reports them.
            cPlan.GetNorXYZ(ref x, ref y, ref z);
            cPlan.GetNorIJK(ref I, ref J, ref K);
            cNorPnt.X = x;
            cNorPnt.Y = y;
            cNorPnt.Z = z;
            cNorVec.I = I;
            cNorVec.J = J;
            cNorVec.K = K;
        }
        /// <summary>
        /// 把实用信息设置到名义信息
        /// </summary>
        public void NorEqualAct()
        {
            // Copies values into the existing nominal objects, so later changes to the actual pair
            // do not reach the nominal one.
            cActPnt.CopyTo(cNorPnt);
            cActVec.CopyTo(cNorVec);
        }
        /// <summary>
        /// 手动获取支撑平面数据指令
        /// </summary>
        /// <returns></returns>
        public string GetManualAuxCmd()
        {
            // Any mode other than the two checked below returns an empty string; for example
            // ProjtionMode with the name P1 gives STR-CMD("PRJ-PLANE","P1").
            string sResult = "";
            if (eMode == enumAttachVectorMode.ProjtionMode)
            {
                sResult = string.Format("STR-CMD(\"PRJ-PLANE\",\"{0}\")", sPlaneName);
            }
            if (eMode == enumAttachVectorMode.VectorMode)
            {
                sResult = string.Format("STR-CMD(\"VEC-PLANE\",\"{0}\")", sPlaneName);
            }
            return sResult;
        }

        /// <summary>
        /// 自动获取支撑平面数据指令
        /// </summary>
        /// <returns></returns>
        public string GetAutoAuxCmd()
        {
            // Builds the same string as GetManualAuxCmd for the same mode and name.
            string sResult = "";
            if (eMode == enumAttachVectorMode.ProjtionMode)
            {
                sResult = string.Format("STR-CMD(\"PRJ-PLANE\",\"{0}\")", sPlaneName);
            }
            if (eMode == enumAttachVectorMode.VectorMode)
            {
                sResult = string.Format("STR-CMD(\"VEC-PLANE\",\"{0}\")", sPlaneName);
            }
            return sResult;
        }
        //采点得到的形状
        public CPnt cActPnt
        {
            get;
            set;
        } = new CPnt();
        public CPnt cNorPnt
        {
            get;
            set;
        } = new CPnt();
        /// <summary>
        /// 矢量中心，用于显示
        /// </summary>
        public CVec cActVec
        {
            get;
            set;
        } = new CVec();
        public CVec cNorVec
        {
            get;
            set;
        } = new CVec();

        /// <summary>
        /// Tag written by GetObjectData and checked by the deserializing constructor; any other tag
        /// value reads nothing, leaving the name null, the mode at its default and the four
        /// geometry objects freshly created.
        /// </summary>
        private enum enumAttachPlaneData_Ver
        {
            versionNum_201902 = 1,
        }
        protected CAttachPlaneData(SerializationInfo info, StreamingContext context)
        {
            enumAttachPlaneData_Ver version = (enumAttachPlaneData_Ver)info.GetValue("enumAttachPlaneData_Ver", typeof(enumAttachPlaneData_Ver));
            switch (version)
            {
                case enumAttachPlaneData_Ver.versionNum_201902:
                    sPlaneName = (string)info.GetValue("sPlaneName", typeof(string));
                    eMode = (enumAttachVectorMode)info.GetValue("eMode", typeof(enumAttachVectorMode));
                    // The deserialized point and vector objects replace the ones created by the
                    // property initializers.
                    cActPnt = (CPnt)info.GetValue("cActPnt", typeof(CPnt));
                    cNorPnt = (CPnt)info.GetValue("cNorPnt", typeof(CPnt));
                    cActVec = (CVec)info.GetValue("cActVec", typeof(CVec));
                    cNorVec = (CVec)info.GetValue("cNorVec", typeof(CVec));
                    break;
            }
        }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key names here must match the strings read back in the constructor above.
            info.AddValue("enumAttachPlaneData_Ver", enumAttachPlaneData_Ver.versionNum_201902);
            info.AddValue("sPlaneName", sPlaneName);
            info.AddValue("eMode", eMode);
            info.AddValue("cActPnt", cActPnt);
            info.AddValue("cNorPnt", cNorPnt);
            info.AddValue("cActVec", cActVec);
            info.AddValue("cNorVec", cNorVec);
        }

    }
}
