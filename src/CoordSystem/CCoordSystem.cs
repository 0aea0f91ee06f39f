/*
 * Models a coordinate system as an origin in machine coordinates plus a rotation matrix, with
 * CCoordSysData holding its name. Points and vectors are converted into the current system with
 * the matrix and back with a cached inverse. Every rotation rebuilds the matrix by Rodrigues'
 * formula and then recomputes the inverse; offsets move only the origin. DefineSpaceAxis records
 * the axis it aligned, which DefinePlaneAxis then keeps fixed while turning the other axes, so a
 * space alignment is expected first. Rigid operations return 0 on success and negative codes for
 * bad input.
 */
using System;
using System.Runtime.Serialization;

namespace CoordSystem
{
    /// <summary>
    /// 坐标系的基本信息：名称
    /// </summary>
    [Serializable]
    public class CCoordSysData : ISerializable
    {
        public string sCoordName { get; set; } = "";

        public CCoordSysData()
        {
        }

        #region 序列化
        private enum enumCoordSysData_Ver
        {
            versionNum_202612 = 202612,
        }

        protected CCoordSysData(SerializationInfo info, StreamingContext context)
        {
            if (info.GetValue("enumCoordSysData_Ver", typeof(enumCoordSysData_Ver)) is enumCoordSysData_Ver ver && ver == enumCoordSysData_Ver.versionNum_202612)
            {
                sCoordName = (string)info.GetValue("sCoordName", typeof(string));
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCoordSysData_Ver", enumCoordSysData_Ver.versionNum_202612);
            info.AddValue("sCoordName", sCoordName);
        }
        #endregion
    }

    /// <summary>
    /// 坐标系：原点O与旋转矩阵R（每行为当前坐标轴在机器坐标系下的方向）
    /// <para>p_cur = R·(p_mcs − O)，p_mcs = R⁻¹·p_cur + O</para>
    /// </summary>
    [Serializable]
    public class CCoordSystem : ISerializable
    {
        public CCoordSysData cSysData { get; set; } = new CCoordSysData();

        //原点，机器坐标
        private double[] dOrigin = new double[3];
        //旋转矩阵R及其逆矩阵
        private double[,] dMatrix = Identity();
        /// <summary>
        /// Must be refreshed after every change to dMatrix, as Rotate and Concatenate do through
        /// CoMatrixInv; for a pure rotation it equals the transpose.
        /// </summary>
        private double[,] dMatrixInv = Identity();
        //最近一次空间找正的轴（0:X 1:Y 2:Z），平面找正绕此轴旋转
        private int nSpaceAxis = 2;

        public CCoordSystem()
        {
        }

        public CCoordSystem(CCoordSystem cSrc)
        {
            SetData(cSrc);
        }

        public CCoordSystem Copy()
        {
            return new CCoordSystem(this);
        }

        /// <summary>
        /// 深拷贝：名称、原点与矩阵
        /// </summary>
        public void SetData(CCoordSystem cSrc)
        {
            // Copies the name into the existing cSysData object and clones each array, so later
            // changes to either system do not reach the other.
            cSysData.sCoordName = cSrc.cSysData.sCoordName;
            dOrigin = (double[])cSrc.dOrigin.Clone();
            dMatrix = (double[,])cSrc.dMatrix.Clone();
            dMatrixInv = (double[,])cSrc.dMatrixInv.Clone();
            nSpaceAxis = cSrc.nSpaceAxis;
        }

        /// <summary>
        /// 回到机器坐标系
        /// </summary>
        public void Initialize()
        {
            dOrigin = new double[3];
            dMatrix = Identity();
            dMatrixInv = Identity();
            nSpaceAxis = 2;
        }

        #region 坐标变换
        public void Trans_XYZ_To_Actuel(double dox, double doy, double doz, ref double dx, ref double dy, ref double dz)
        {
            // Example with the identity matrix and origin (10, 0, 0): machine (12, 3, 0) becomes
            // (2, 3, 0).
            Mul(dMatrix, dox - dOrigin[0], doy - dOrigin[1], doz - dOrigin[2], ref dx, ref dy, ref dz);
        }

        public void Trans_XYZ_To_Actuel(ref double dx, ref double dy, ref double dz)
        {
            // Passing the same variables as input and output works because Mul receives the inputs
            // by value before it writes the ref outputs.
            Trans_XYZ_To_Actuel(dx, dy, dz, ref dx, ref dy, ref dz);
        }

        public void Trans_IJK_To_Actuel(double doi, double doj, double dok, ref double di, ref double dj, ref double dk)
        {
            // Directions are only rotated; the origin does not apply to vectors.
            Mul(dMatrix, doi, doj, dok, ref di, ref dj, ref dk);
        }

        public void Trans_IJK_To_Actuel(ref double di, ref double dj, ref double dk)
        {
            Mul(dMatrix, di, dj, dk, ref di, ref dj, ref dk);
        }

        public void Trans_XYZ_To_Orige(double dox, double doy, double doz, ref double dx, ref double dy, ref double dz)
        {
            // Reverses Trans_XYZ_To_Actuel by rotating back and then adding the origin. With
            // origin (10, 0, 0) and the identity matrix, (2, 3, 0) returns to (12, 3, 0).
            Mul(dMatrixInv, dox, doy, doz, ref dx, ref dy, ref dz);
            dx += dOrigin[0];
            dy += dOrigin[1];
            dz += dOrigin[2];
        }

        public void Trans_XYZ_To_Orige(ref double dx, ref double dy, ref double dz)
        {
            Trans_XYZ_To_Orige(dx, dy, dz, ref dx, ref dy, ref dz);
        }

        public void Trans_IJK_To_Orige(double doi, double doj, double dok, ref double di, ref double dj, ref double dk)
        {
            Mul(dMatrixInv, doi, doj, dok, ref di, ref dj, ref dk);
        }

        public void Trans_IJK_To_Orige(ref double di, ref double dj, ref double dk)
        {
            Mul(dMatrixInv, di, dj, dk, ref di, ref dj, ref dk);
        }
        #endregion

        #region 刚体变换
        /// <summary>
        /// 空间找正：旋转坐标系，使指定轴（Ex..ZNeg）指向dVec（机器坐标）；bAuto时取与dVec最接近的轴
        /// </summary>
        /// <returns>0正确，-1轴错误，-101向量为空，-102零向量</returns>
        public int DefineSpaceAxis(string sName, double[] dVec, enumAxis eAxis, ref string sRecord, bool bAuto)
        {
            // Works on a normalized copy of dVec. A null or wrong-length array gives -101, and a
            // length under 1e-12 gives -102.
            int iRet = UnitVec(dVec, out double[] v);
            if (iRet < 0) return iRet;

            int nAxis = 0;
            double dSign = 1;
            // With bAuto, eAxis is ignored and all three axes are candidates. For example, v =
            // (0.6, 0, 0.8) on an unrotated system picks +Z, the largest absolute dot product.
            if (bAuto)
            {
                NearestAxis(v, -1, ref nAxis, ref dSign);
            }
            else if (!AxisIndex(eAxis, ref nAxis, ref dSign))
            {
                return -1;
            }

            // a is the chosen signed axis in machine coordinates. Because a and v are unit length,
            // |a × v| and a · v are the sine and cosine of the angle between them. Rotating by
            // that angle about the normalized cross product turns a onto v.
            double[] a = Scale(Row(dMatrix, nAxis), dSign);
            double[] k = Cross(a, v);
            double dSin = Norm(k);
            double dCos = Dot(a, v);
            // When the axis is already parallel to v, nothing is rotated. When it is antiparallel,
            // the next axis ((nAxis + 1) % 3, e.g. X for Z) is perpendicular to it, so half a turn
            // about that axis reverses a.
            if (dSin > 1e-12)
            {
                Rotate(Scale(k, 1 / dSin), Math.Atan2(dSin, dCos));
            }
            else if (dCos < 0)
            {
                //反向：绕另一根轴转180°
                Rotate(Row(dMatrix, (nAxis + 1) % 3), Math.PI);
            }

            // Stored even when no rotation was needed, since the next DefinePlaneAxis turns about
            // it. Record example: sName "PLN1" with Ez gives "PLN1:+Z".
            nSpaceAxis = nAxis;
            sRecord = string.Format("{0}:{1}{2}", sName, dSign > 0 ? "+" : "-", "XYZ"[nAxis]);
            return 0;
        }

        /// <summary>
        /// 平面找正：绕最近一次空间找正的轴旋转，使dVec的投影指向指定轴；bAuto时取最接近的轴
        /// </summary>
        /// <returns>0正确，-1轴错误，-2指定轴为旋转轴，-101向量为空，-102零向量，-201向量与旋转平面垂直</returns>
        public int DefinePlaneAxis(string sName, double[] dVec, enumAxis eAxis, ref string sRecord, bool bAuto)
        {
            int iRet = UnitVec(dVec, out double[] v);
            if (iRet < 0) return iRet;

            // w is v with its component along the space axis removed, that is, its projection onto
            // the plane the rotation can reach. A v parallel to that axis leaves nothing to align
            // to, hence -201.
            double[] n = Row(dMatrix, nSpaceAxis);
            double[] w = Sub(v, Scale(n, Dot(v, n)));
            if (Norm(w) < 1e-9)
            {
                return -201;
            }
            w = Scale(w, 1 / Norm(w));

            int nAxis = 0;
            double dSign = 1;
            // Auto mode skips the space axis. An explicit choice of it gives -2 because turning
            // about an axis cannot move that axis.
            if (bAuto)
            {
                NearestAxis(w, nSpaceAxis, ref nAxis, ref dSign);
            }
            else if (!AxisIndex(eAxis, ref nAxis, ref dSign))
            {
                return -1;
            }
            else if (nAxis == nSpaceAxis)
            {
                return -2;
            }

            // atan2 of (a × w)·n and a·w is the signed angle from a to w about n. Example: space
            // axis Z unrotated, v = (1, 1, 5), Ex. Then w = (1, 1, 0)/√2, both terms equal 1/√2,
            // and X turns 45° about Z onto w.
            double[] a = Scale(Row(dMatrix, nAxis), dSign);
            Rotate(n, Math.Atan2(Dot(Cross(a, w), n), Dot(a, w)));
            sRecord = string.Format("{0}:{1}{2}", sName, dSign > 0 ? "+" : "-", "XYZ"[nAxis]);
            return 0;
        }

        /// <summary>
        /// 绕当前X/Y/Z轴旋转dAngle度，Minus轴取反向角度；其它轴不改变坐标系
        /// </summary>
        /// <returns>0正确，-1轴错误</returns>
        public int PlaneRotation(enumAxis eAxis, double dAngle, ref string sRecord)
        {
            int nAxis;
            switch (eAxis)
            {
                case enumAxis.XPlus: nAxis = 0; break;
                case enumAxis.XMinus: nAxis = 0; dAngle = -dAngle; break;
                case enumAxis.YPlus: nAxis = 1; break;
                case enumAxis.YMinus: nAxis = 1; dAngle = -dAngle; break;
                case enumAxis.ZPlus: nAxis = 2; break;
                case enumAxis.ZMinus: nAxis = 2; dAngle = -dAngle; break;
                default: return -1;
            }
            // Rotating about the axis's own row leaves that axis fixed and turns the other two,
            // and the origin is not moved. Record example: ZMinus with 30 gives "Z:-30.0000".
            Rotate(Row(dMatrix, nAxis), dAngle * Math.PI / 180.0);
            sRecord = string.Format("{0}:{1:F4}", "XYZ"[nAxis], dAngle);
            return 0;
        }

        /// <summary>
        /// 以点平移：点（机器坐标）在每个标记的当前轴上成为0
        /// </summary>
        public int Offset_ByGeo(string sName, double[] dPoint, bool[] bOffset, ref string sRecord)
        {
            double dx = 0, dy = 0, dz = 0;
            // Converts the point into the current system first; dPoint and bOffset need at least
            // three entries. Example: current (5, -2, 7) with flags {true, false, true} shifts by
            // (5, 0, 7), so the point becomes (0, -2, 0).
            Trans_XYZ_To_Actuel(dPoint[0], dPoint[1], dPoint[2], ref dx, ref dy, ref dz);
            // Offset_ByValue appends the shift to this name, so with "PLN1" the record reads
            // "PLN1(5.000, 0.000, 7.000)".
            sRecord = sName;
            return Offset_ByValue(bOffset[0] ? dx : 0, bOffset[1] ? dy : 0, bOffset[2] ? dz : 0, ref sRecord);
        }

        /// <summary>
        /// 原点沿当前轴移动(dx, dy, dz)，点的新坐标为原坐标减去移动量
        /// </summary>
        public int Offset_ByValue(double dx, double dy, double dz, ref string sRecord)
        {
            double ox = 0, oy = 0, oz = 0;
            // The shift is a direction along the current axes, so it is converted to machine
            // coordinates without the origin and then added to the origin. New current coordinates
            // are R(p − O) − d. It always returns 0 and appends to sRecord rather than replacing
            // it.
            Trans_IJK_To_Orige(dx, dy, dz, ref ox, ref oy, ref oz);
            dOrigin[0] += ox;
            dOrigin[1] += oy;
            dOrigin[2] += oz;
            sRecord += string.Format("({0:F3}, {1:F3}, {2:F3})", dx, dy, dz);
            return 0;
        }

        /// <summary>
        /// 串联变换：新的当前坐标 p' = M·p_cur + T
        /// </summary>
        public int Concatenate(double[,] dRotate, double[] dOffset)
        {
            // The new matrix is M·R, so dRotate acts on current coordinates.
            double[,] cNew = new double[3, 3];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    for (int m = 0; m < 3; m++)
                        cNew[i, j] += dRotate[i, m] * dMatrix[m, j];
            dMatrix = cNew;
            // The inverse must be rebuilt here, before the offset below is converted with it.
            CoMatrixInv();
            //p' = R'(p − O) + T = R'(p − (O − R'⁻¹T))
            double tx = 0, ty = 0, tz = 0;
            Trans_IJK_To_Orige(dOffset[0], dOffset[1], dOffset[2], ref tx, ref ty, ref tz);
            dOrigin[0] -= tx;
            dOrigin[1] -= ty;
            dOrigin[2] -= tz;
            return 0;
        }

        /// <summary>
        /// 重新计算逆矩阵
        /// </summary>
        public void CoMatrixInv()
        {
            double[,] m = dMatrix;
            // Determinant by expansion along the first row, which is 1 for a proper rotation. A
            // zero determinant gives infinite or NaN entries; no exception is thrown.
            double dDet = m[0, 0] * (m[1, 1] * m[2, 2] - m[1, 2] * m[2, 1])
                        - m[0, 1] * (m[1, 0] * m[2, 2] - m[1, 2] * m[2, 0])
                        + m[0, 2] * (m[1, 0] * m[2, 1] - m[1, 1] * m[2, 0]);
            double[,] inv = new double[3, 3];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    //伴随矩阵：inv[i,j] = cof(j,i) / det
                    int r1 = (j + 1) % 3, r2 = (j + 2) % 3, c1 = (i + 1) % 3, c2 = (i + 2) % 3;
                    // Taking the other rows and columns in cyclic order makes the 2×2 minor carry
                    // the cofactor's sign by itself. For example, i = 1, j = 0 gives m12·m20 −
                    // m10·m22, the negated minor.
                    inv[i, j] = (m[r1, c1] * m[r2, c2] - m[r1, c2] * m[r2, c1]) / dDet;
                }
            }
            dMatrixInv = inv;
        }
        #endregion

        #region 内部计算
        private static double[,] Identity()
        {
            return new double[3, 3] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
        }

        private static void Mul(double[,] m, double x, double y, double z, ref double dx, ref double dy, ref double dz)
        {
            dx = m[0, 0] * x + m[0, 1] * y + m[0, 2] * z;
            dy = m[1, 0] * x + m[1, 1] * y + m[1, 2] * z;
            dz = m[2, 0] * x + m[2, 1] * y + m[2, 2] * z;
        }

        private static double[] Row(double[,] m, int i)
        {
            return new double[3] { m[i, 0], m[i, 1], m[i, 2] };
        }

        private static double Dot(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
        }

        private static double[] Cross(double[] a, double[] b)
        {
            return new double[3] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
        }

        private static double[] Scale(double[] a, double d)
        {
            return new double[3] { a[0] * d, a[1] * d, a[2] * d };
        }

        private static double[] Sub(double[] a, double[] b)
        {
            return new double[3] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
        }

        private static double Norm(double[] a)
        {
            return Math.Sqrt(Dot(a, a));
        }

        private static int UnitVec(double[] dVec, out double[] v)
        {
            v = null;
            if (dVec == null || dVec.Length != 3) return -101;
            double dLen = Norm(dVec);
            if (dLen < 1e-12) return -102;
            v = Scale(dVec, 1 / dLen);
            return 0;
        }

        private static bool AxisIndex(enumAxis eAxis, ref int nAxis, ref double dSign)
        {
            switch (eAxis)
            {
                case enumAxis.Ex: nAxis = 0; dSign = 1; return true;
                case enumAxis.Ey: nAxis = 1; dSign = 1; return true;
                case enumAxis.Ez: nAxis = 2; dSign = 1; return true;
                case enumAxis.XNeg: nAxis = 0; dSign = -1; return true;
                case enumAxis.YNeg: nAxis = 1; dSign = -1; return true;
                case enumAxis.ZNeg: nAxis = 2; dSign = -1; return true;
            }
            return false;
        }

        //与v夹角最小的当前轴（跳过nSkip）
        private void NearestAxis(double[] v, int nSkip, ref int nAxis, ref double dSign)
        {
            // Starting below 0 makes the first axis considered win at once. Ties keep the lower
            // index because the test is strict, and a zero dot product counts as positive.
            double dBest = -1;
            for (int i = 0; i < 3; i++)
            {
                if (i == nSkip) continue;
                double d = Dot(Row(dMatrix, i), v);
                if (Math.Abs(d) > dBest)
                {
                    dBest = Math.Abs(d);
                    nAxis = i;
                    dSign = d < 0 ? -1 : 1;
                }
            }
        }

        //整个坐标系绕单位轴k（机器坐标）旋转dAngle弧度
        private void Rotate(double[] k, double dAngle)
        {
            double c = Math.Cos(dAngle), s = Math.Sin(dAngle);
            for (int i = 0; i < 3; i++)
            {
                // Each row is copied before its entries are overwritten, and its new value depends
                // only on its own old value, so updating dMatrix in place gives the same result as
                // building a new matrix. k must be unit length for the formula to hold.
                double[] x = Row(dMatrix, i);
                double[] kx = Cross(k, x);
                double kd = Dot(k, x) * (1 - c);
                for (int j = 0; j < 3; j++)
                {
                    // x·cos + (k × x)·sin + k(k·x)(1 − cos): Rodrigues' formula applied to each
                    // axis.
                    dMatrix[i, j] = x[j] * c + kx[j] * s + k[j] * kd;
                }
            }
            CoMatrixInv();
        }
        #endregion

        #region 序列化
        private enum enumCoordSystem_Ver
        {
            versionNum_202612 = 202612,
        }

        protected CCoordSystem(SerializationInfo info, StreamingContext context)
        {
            // The inverse is not saved; it is rebuilt from the loaded matrix. A tag other than
            // 202612 leaves the machine system with space axis Z.
            if (info.GetValue("enumCoordSystem_Ver", typeof(enumCoordSystem_Ver)) is enumCoordSystem_Ver ver && ver == enumCoordSystem_Ver.versionNum_202612)
            {
                cSysData = (CCoordSysData)info.GetValue("cSysData", typeof(CCoordSysData));
                dOrigin = (double[])info.GetValue("dOrigin", typeof(double[]));
                dMatrix = (double[,])info.GetValue("dMatrix", typeof(double[,]));
                nSpaceAxis = (int)info.GetValue("nSpaceAxis", typeof(int));
                CoMatrixInv();
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCoordSystem_Ver", enumCoordSystem_Ver.versionNum_202612);
            info.AddValue("cSysData", cSysData);
            info.AddValue("dOrigin", dOrigin);
            info.AddValue("dMatrix", dMatrix);
            info.AddValue("nSpaceAxis", nSpaceAxis);
        }
        #endregion
    }
}
