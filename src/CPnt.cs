/*
 * Holds a mutable 3D point with double coordinates that can be zeroed, moved along a vector,
 * copied into another point or a new one, and mapped between original and current coordinates
 * through an IDataTransFormPcs. Binary serialization writes a version tag beside X, Y and Z, and
 * the deserializing constructor reads the coordinates only when that tag matches the one known
 * version.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 相对坐标系中的点
    /// </summary>
    [Serializable]
    public class CPnt : ISerializable
    {
        /// <summary>
        /// The parameterless constructor zeroes the coordinates through Init, while the
        /// three-argument constructor sets them directly.
        /// </summary>
        public CPnt()
        {
            Init();
        }

        public CPnt(double dx, double dy, double dz)
        {
            X = dx;
            Y = dy;
            Z = dz;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        /// <summary>
        /// 初始化，三个坐标设成0
        /// </summary>
        public void Init()
        {
            X = 0.0;
            Y = 0.0;
            Z = 0.0;
        }
        /// <summary>
        /// 这个点沿着一个向量的方向扩充一个长度
        /// </summary>
        public int ExtendPoint(CVec cVec, double dDistance)
        {
            // Each axis moves by the vector component times the distance, so the shift scales with
            // the vector's length: point (1,2,3), vector (1,0,0) and distance 2 give (3,2,3); the
            // method returns 0 in every case.
            X = X + cVec.I * dDistance;
            Y = Y + cVec.J * dDistance;
            Z = Z + cVec.K * dDistance;
            return 0;
        }


        /// <summary>
        /// 获取坐标，并返回
        /// </summary>
        public void GetData(ref CPnt cPnt)
        {
            // Writes into the caller's existing object rather than returning a new one, so cPnt
            // has to be non-null here.
            cPnt.X = X;
            cPnt.Y = Y;
            cPnt.Z = Z;
        }
        /// <summary>
        /// 对坐标赋值
        /// </summary>
        public void SetData(CPnt cPnt)
        {
            X = cPnt.X;
            Y = cPnt.Y;
            Z = cPnt.Z;
        }

        /// <summary>
        /// 将本点的数据复制进入另一个点cPnt的数据结构中
        /// </summary>
        /// <param name="cPnt">目标点</param>
        public bool CopyTo(CPnt cPnt)
        {
            // A null target is reported by returning false instead of throwing.
            if (cPnt == null)
                return false;
            cPnt.X = X;
            cPnt.Y = Y;
            cPnt.Z = Z;
            return true;
        }

        /// <summary>
        /// 将本点的数据从初始坐标变换到当前坐标，复制进入另一个点cPnt的数据结构中
        /// </summary>
        /// <param name="iPcs">坐标变换</param>
        /// <param name="cPnt">目标点</param>
        public bool CopyTo(IDataTransFormPcs iPcs, CPnt cPnt)
        {
            if (cPnt == null)
                return false;
            // The outputs start as the untransformed coordinates, so any value GetCurXYZ leaves
            // unassigned passes through unchanged.
            double dX = X;
            double dY = Y;
            double dZ = Z;
            iPcs.GetCurXYZ(X, Y, Z, ref dX, ref dY, ref dZ);
            cPnt.X = dX;
            cPnt.Y = dY;
            cPnt.Z = dZ;
            return true;
        }

        /// <summary>
        /// 将本点的数据复制进入另一个新生成的点tmpPnt的数据结构中
        /// </summary>
        public CPnt Copy()
        {
            CPnt tmpPnt = new CPnt();
            tmpPnt.X = X;
            tmpPnt.Y = Y;
            tmpPnt.Z = Z;
            return tmpPnt;
        }

        /// <summary>
        /// 将本点的数据从当前坐标/初始坐标变换到初始坐标/当前坐标，复制进入另一个点cPnt的数据结构中
        /// </summary>
        /// <param name="iPcs">坐标变换</param>
        /// <param name="bToCur">是否变换到当前坐标</param>
        public CPnt Copy(IDataTransFormPcs iPcs, bool bToCur = true)
        {
            CPnt tmpPnt = new CPnt();
            double dX = X;
            double dY = Y;
            double dZ = Z;
            // True maps original to current coordinates with GetCurXYZ; false maps current back to
            // original with GetOrgXYZ; this point itself is left unchanged either way.
            if (bToCur)
                iPcs.GetCurXYZ(X, Y, Z, ref dX, ref dY, ref dZ);
            else
                iPcs.GetOrgXYZ(X, Y, Z, ref dX, ref dY, ref dZ);
            tmpPnt.X = dX;
            tmpPnt.Y = dY;
            tmpPnt.Z = dZ;
            return tmpPnt;
        }


        #region IO

        protected CPnt(SerializationInfo info, StreamingContext context)
        {
            // Only the versionNum_201902 tag is read; for any other tag the coordinates keep the
            // double default of 0.
            if (info.GetValue("enumPnt_Ver", typeof(enumPnt_Ver)) is enumPnt_Ver enver)
            {
                switch (enver)
                {
                    case enumPnt_Ver.versionNum_201902:
                        X = (double)info.GetValue("X", typeof(double));
                        Y = (double)info.GetValue("Y", typeof(double));
                        Z = (double)info.GetValue("Z", typeof(double));
                        break;
                }
            }

        }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The version tag is written alongside the coordinates so the deserializing
            // constructor can choose the matching read path.
            info.AddValue("enumPnt_Ver", enumPnt_Ver.versionNum_201902, typeof(enumPnt_Ver));
            info.AddValue("X", X, typeof(double));
            info.AddValue("Y", Y, typeof(double));
            info.AddValue("Z", Z, typeof(double));
        }
        #region 枚举值

        enum enumPnt_Ver
        {
            /// <summary>
            /// versionNum_201902
            /// </summary>
            versionNum_201902 = 201902,
        };
        #endregion
        #endregion
    }
}
