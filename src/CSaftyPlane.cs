/*
 * Models a named safety plane as a point and a direction vector, plus an offset along that vector,
 * with an identity based on the name. The stored point is normally the shifted one. The component
 * constructor and GetSaveXYZ add dOffset times the vector, and GetShowXYZ or GetShowXYZData undo
 * that to recover the original point. Points are projected onto the plane through its stored
 * point, and the plane serializes as versioned named values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 安全面
    /// </summary>
    [Serializable]//序列化
    public class CSaftyPlane : ISerializable
    {
        //位置
        public CPnt cPnt { get; set; } = new CPnt();
        //矢量
        public CVec cVec { get; set; } = new CVec();
        //安全面名称
        public string sName { get; set; } = "";
        /// <summary>
        /// 安全面偏置量
        /// </summary>
        public double dOffset { get; set; }
        /// <summary>
        /// 所属元素名称
        /// </summary>
        public string sEleName { get; set; } = "";
        //主探针轴方向的安全面
        public bool bIsMainProbeAxis { get; set; }
        public CSaftyPlane()
        {
        }

        /// <summary>
        /// The stored point is shifted by dOffSet along (di, dj, dk). For example, point (0, 0,
        /// 10), vector (0, 0, 1) and offset 5 give cPnt (0, 0, 15). sEleName keeps its empty
        /// default.
        /// </summary>
        public CSaftyPlane(string sName, double dx, double dy, double dz, double di, double dj, double dk, double dOffSet, bool bIsMainProbeAxis)
        {
            this.cPnt = new CPnt(dx + dOffSet * di, dy + dOffSet * dj, dz + dOffSet * dk);
            this.cVec = new CVec(di, dj, dk, true);        
            this.sName = sName;
            this.dOffset = dOffSet;
            this.bIsMainProbeAxis = bIsMainProbeAxis;
        }
        /// <summary>
        /// Unlike the component constructor, this one copies the point without applying dOffset, so
        /// the point is stored exactly as passed.
        /// </summary>
        public CSaftyPlane(CPnt cPnt, CVec cVec, string sName, double dOffset, bool bIsMainProbeAxis)
        {
            this.cPnt = new CPnt(cPnt.X, cPnt.Y, cPnt.Z);
            this.cVec = new CVec(cVec.I, cVec.J, cVec.K, true);
            this.sName = sName;
            this.dOffset = dOffset;
            this.bIsMainProbeAxis = bIsMainProbeAxis;
        }
        #region 基本功能

        /// <summary>
        /// 深度复制
        /// </summary>
        public CSaftyPlane Copy()
        {
            // The new plane's point and vector are its own instances, filled through CopyTo. The
            // other fields are assigned directly.
            CSaftyPlane saftyPlane = new CSaftyPlane();
            cPnt.CopyTo(saftyPlane.cPnt);
            cVec.CopyTo(saftyPlane.cVec);
            saftyPlane.sName = sName;
            saftyPlane.sEleName = sEleName;
            saftyPlane.dOffset = dOffset;
            saftyPlane.bIsMainProbeAxis = bIsMainProbeAxis;
            return saftyPlane;
        }

        /// <summary>
        /// 检验安全面有效性
        /// </summary>
        public bool IsVaild()
        {
            // Accepts every plane, so SetCSaftyPlaneList's validity pass never rejects a list.
            return true;
        }
        /// <summary>
        /// 复位安全面
        /// </summary>
         public void Reset()
        {
            // Zeroes the geometry, the offset and the main-axis flag but leaves sName and
            // sEleName, so Equals and GetHashCode still match the same names.
            cPnt.X = 0;
            cPnt.Y = 0;
            cPnt.Z = 0;
            cVec.I = 0;
            cVec.J = 0;
            cVec.K = 0;
            dOffset = 0;
            bIsMainProbeAxis = false;
        }
        /// <summary>
        /// 获取归一化后的安全面方程
        /// </summary>
        /// <returns>归一化方程</returns>
        public double[] GetShowXYZData()
        {
            // Returns the point with the offset removed, followed by the vector and the offset.
            // For example, stored point (0, 0, 15), vector (0, 0, 1) and offset 5 give {0, 0, 10,
            // 0, 0, 1, 5}. The plane itself is not changed.
            double[] data = new double[7] {cPnt.X - dOffset * cVec.I, cPnt.Y - dOffset * cVec.J, cPnt.Z - dOffset * cVec.K, cVec.I, cVec.J, cVec.K, dOffset };
            return data;
        }
        /// <summary>
        /// 获取实际加工量后的安全面方程
        /// </summary>
        public void GetShowXYZ()
        {
            // Changes the stored point in place, so each call shifts it again. One call reverses
            // one GetSaveXYZ, and the two stay correct only when called in pairs.
            cPnt.X = cPnt.X - dOffset * cVec.I;
            cPnt.Y = cPnt.Y - dOffset * cVec.J;
            cPnt.Z = cPnt.Z - dOffset * cVec.K;
        }
        /// <summary>
        /// 获取归一化后的安全面方程
        /// </summary>
        public void GetSaveXYZ()
        {
            // In-place inverse of GetShowXYZ. CSaftyPlaneList.AddSaftyPlane calls it on every
            // plane it adds.
            cPnt.X = cPnt.X + dOffset * cVec.I;
            cPnt.Y = cPnt.Y + dOffset * cVec.J;
            cPnt.Z = cPnt.Z + dOffset * cVec.K;
        }

        /// <summary>
        /// 重写判等
        /// </summary>
        public override bool Equals(object obj)
        {
            // Planes are equal when their names match ignoring case; any other object is not equal.
            CSaftyPlane s = obj as CSaftyPlane;
            if (s != null && sName.ToUpper() == s.sName.ToUpper())
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 投影点位坐标到安全面
        /// </summary>
        public bool GetPlanePnt(ref CPnt cPnt)
        {
            // The parameter cPnt hides the property, so every cPnt in this method is the caller's
            // point. The caller's point is written only when the projection succeeds.
            if (!cVec.IsValid() || cPnt == null)
            {
                return false;
            }
            double x = cPnt.X, y = cPnt.Y, z = cPnt.Z;
            bool bRet = GetPlanePnt(ref x, ref y, ref z);
            if (bRet == true)
            {
                cPnt.X = x;
                cPnt.Y = y;
                cPnt.Z = z;
                return true;
            }
            return false;

        }
        /// <summary>
        /// 投影点位坐标到安全面
        /// </summary>
        public bool GetPlanePnt(ref double dx, ref double dy, ref double dz)
        {
            if (!cVec.IsValid())
            {
                return false;
            }
            // Computes (n·P0 − n·X) / |n|², where P0 is the stored point, then moves X along n by
            // that amount. With P0 (0, 0, 15), n (0, 0, 1) and X (3, 4, 2), the term is 13 and X
            // becomes (3, 4, 15).
            double dtemp = cVec.I * cPnt.X + cVec.J * cPnt.Y + cVec.K * cPnt.Z - (cVec.I * dx + cVec.J * dy + cVec.K * dz);
            dtemp /= (cVec.I * cVec.I + cVec.J * cVec.J + cVec.K * cVec.K);
            dx = dx + cVec.I * dtemp;
            dy = dy + cVec.J * dtemp;
            dz = dz + cVec.K * dtemp;
            return true;
        }
        //重写GetHashCode
        public override int GetHashCode()
        {
            // 与判等一致：按不区分大小写的名称
            return sName.ToUpper().GetHashCode();
        }
        #endregion

        #region 序列化

        private enum enumSaftyPlane_Ver : int
        {
            versionNum_201902 = 1,
        }

        /// <summary>
        /// The component constructors are not run here, so stored points come back exactly as
        /// saved. An unknown version tag leaves the defaults from the property initializers.
        /// </summary>
        protected CSaftyPlane(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumSaftyPlane_Ver", typeof(enumSaftyPlane_Ver));
            if (objVer != null)
            {
                enumSaftyPlane_Ver ver;
                if (objVer is enumSaftyPlane_Ver)
                {
                    ver = (enumSaftyPlane_Ver)objVer;
                    switch (ver)
                    {
                        case enumSaftyPlane_Ver.versionNum_201902:
                            {
                                this.cPnt = info.GetValue("cPnt", typeof(CPnt)) as CPnt;
                                this.cVec = info.GetValue("cVec", typeof(CVec)) as CVec;
                                this.sName = info.GetValue("sName", typeof(string)) as string;
                                this.sEleName = info.GetValue("sEleName", typeof(string)) as string;
                                this.dOffset = (double)info.GetValue("dOffset", typeof(double));
                                this.bIsMainProbeAxis = (bool)info.GetValue("bIsMainProbeAxis", typeof(bool));
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumSaftyPlane_Ver", enumSaftyPlane_Ver.versionNum_201902);
            info.AddValue("cPnt", cPnt);
            info.AddValue("cVec", cVec);
            info.AddValue("sName", sName);
            info.AddValue("sEleName", sEleName);
            info.AddValue("dOffset", dOffset);
            info.AddValue("bIsMainProbeAxis", bIsMainProbeAxis);

        }
        #endregion

    }
}
