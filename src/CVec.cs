using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inspect_Model
{
    #region CVec
    /// <summary>
    /// 方向向量。</summary>
    /// \brief 方向向量。
    [Serializable]
    public class CVec : ISerializable
    {
        /// <summary>
        /// Threshold below which every component counts as zero in IsValid, and so also the guard
        /// that keeps Normalize from dividing by a near-zero length; it is saved and restored with
        /// the vector.
        /// </summary>
        private double dZero;

        /*! \fn CVec()
            \brief Constructor.   
         */
        public CVec()
        {
            // The default vector is the unit X direction (1, 0, 0), so a new vector is always
            // valid.
            Init();
            dZero = 1e-7;
        }
        /*! \fn CVec(double di, double dj, double dk, bool bNormlize = true)
            \brief Constructor.   
            \param bNormlize 是否需要單位化。   
         */
        public CVec(double di, double dj, double dk, bool bNormlize = true)
        {
            I = di;
            J = dj;
            K = dk;

            dZero = 1e-7;
            // Normalizing here means (3, 0, 4) is stored as (0.6, 0, 0.8); pass false to keep the
            // raw components, such as a length-carrying offset.
            if (bNormlize)
            {
                this.Normalize();
            }
        }

        // <summary>向量之I方向分量。</summary>
        public double I { get; set; }
        // <summary>向量之J方向分量。</summary>
        public double J { get; set; }
        // <summary>向量之K方向分量。</summary>
        public double K { get; set; }

        public void Init()
        {
            I = 1;
            J = 0;
            K = 0;
        }

        public void GetData(ref CVec cVec)
        {
            cVec.I = this.I;
            cVec.J = this.J;
            cVec.K = this.K;
        }

        public void SetData(CVec cVec)
        {
            this.I = cVec.I;
            this.J = cVec.J;
            this.K = cVec.K;
        }
        /*! \fn bool CopyTo(CVec cVec)
            \brief 複製該資料到另一個物件。   
            \retval false 物件指標為空。   
            \retval true 更新成功。   
         */
        public Boolean CopyTo(CVec cVec)
        {
            if (null == cVec)
            {
                return false;
            }
            cVec.I = this.I;
            cVec.J = this.J;
            cVec.K = this.K;
            return true;
        }
        /*! \fn enumDIR MajAxis(bool bAxis = true)
            \brief 向量方向對齊軸向。   
            \param bAxis 是否要對齊軸向。   
            \return enumDIR 對齊結果。   
            \retval enumDIR.X_Axis 與X軸接近。   
            \retval enumDIR.Y_Axis 與Y軸接近。   
            \retval enumDIR.Z_Axis 與Z軸接近。   
            \retval enumDIR.YZ_Plane 與YZ平面接近。   
            \retval enumDIR.ZX_Plane 與ZX平面接近。   
            \retval enumDIR.XY_Plane 與XY平面接近。   
         */
        public enumDIR MajAxis(bool bAxis = true)
        {
            // Ties go to the earlier axis: for (1, 1, 0) the result is X_Axis, and for (0, 1, 1)
            // it is Y_Axis.
            if (true == bAxis)
            {
                if (Math.Abs(this.I) >= Math.Abs(this.J) && Math.Abs(this.I) >= Math.Abs(this.K))
                {
                    return enumDIR.X_Axis;
                }
                else if (Math.Abs(this.J) >= Math.Abs(this.I) && Math.Abs(this.J) >= Math.Abs(this.K))
                {
                    return enumDIR.Y_Axis;
                }
                return enumDIR.Z_Axis;
            }
            else
            {
                // With bAxis false, the plane whose normal is the dominant axis is returned, so a
                // mostly-X vector maps to YZ_Plane.
                if (Math.Abs(this.I) >= Math.Abs(this.J) && Math.Abs(this.I) >= Math.Abs(this.K))
                {
                    return enumDIR.YZ_Plane;
                }
                else if (Math.Abs(this.J) >= Math.Abs(this.I) && Math.Abs(this.J) >= Math.Abs(this.K))
                {
                    return enumDIR.ZX_Plane;
                }
                return enumDIR.XY_Plane;
            }
        }

        public Boolean IsReVec(CVec cVec)
        {
            // Both this vector and the argument are normalized in place, so calling this changes
            // the caller's vector as well as this one.
            this.Normalize();
            cVec.Normalize();
            Boolean bResult = false;

            if (this.IsValid() && cVec.IsValid())
            {
                double dDot = this.I * cVec.I + this.J * cVec.J + this.K * cVec.K;
                // Rounding can push the dot product of unit vectors slightly outside [-1, 1],
                // where Math.Acos returns NaN; clamping keeps the angle defined.
                if (dDot <= -1)
                {
                    dDot = -1;
                }
                if (dDot >= 1)
                {
                    dDot = 1;
                }
                double dR = Math.Acos(dDot);
                // Any angle over 90 degrees counts as reversed, so (1, 0, 0) against (-0.1, 1, 0)
                // is reversed; an exact right angle or a zero-length vector gives false.
                if (dR > (CPubData.dPI / 2))
                {
                    bResult = true;
                }
            }

            return bResult;
        }
        /*! \fn bool CopyTo(IDataTransFormPcs iPcs, CVec cVec)
            \brief 複製該資料到另一個物件。   
            \param iPcs 工作座標。   
            \retval false 物件指標為空。   
            \retval true 更新成功。   
         */
        public Boolean CopyTo(IDataTransFormPcs iPcs, CVec cVec)
        {
            if (null == cVec)
            {
                return false;
            }

            double x = this.I;
            double y = this.J;
            double z = this.K;
            // The starting x, y, z values are passed by ref, so whatever GetCurIJK leaves in them
            // becomes the result.
            iPcs.GetCurIJK(this.I, this.J, this.K, ref x, ref y, ref z);

            cVec.I = x;
            cVec.J = y;
            cVec.K = z;
            return true;
        }

        public CVec Copy()
        {
            CVec cVec = new CVec();
            cVec.I = this.I;
            cVec.J = this.J;
            cVec.K = this.K;
            return cVec;
        }

        public CVec Copy(IDataTransFormPcs iPcs, bool bToCur = true)
        {
            CVec cVec = new CVec();
            double dx = this.I;
            double dy = this.J;
            double dz = this.K;
            // bToCur chooses the direction of conversion: into the current frame with GetCurIJK,
            // or back to the original frame with GetOrgIJK.
            if (bToCur)
            {
                iPcs.GetCurIJK(this.I, this.J, this.K, ref dx, ref dy, ref dz);
            }
            else
            {
                iPcs.GetOrgIJK(this.I, this.J, this.K, ref dx, ref dy, ref dz);
            }
            
            cVec.I = dx;
            cVec.J = dy;
            cVec.K = dz;
            return cVec;
        }

        /*! \fn bool IsParallel(CVec cVec)
            \brief 兩向量是否相同。   
            \param cVec 目標向量。   
            \return 兩向量是否相同。   
            \retval true 兩向量相同。   
            \retval false 兩向量不相同。   
         */
        public Boolean IsParallel(CVec cVec)
        {
            Boolean bResult = false;
            if (this.IsValid() && cVec.IsValid())
            {
                // Both vectors are normalized in place first so that direction alone is compared;
                // an opposite vector gives false.
                Normalize();
                cVec.Normalize();

                // Each component must match within dMicroZero, so this tests for the same
                // direction rather than for any parallel line.
                if ((CPubData.dMicroZero > Math.Abs(this.I - cVec.I)) && (CPubData.dMicroZero > Math.Abs(this.J - cVec.J)) && (CPubData.dMicroZero > Math.Abs(this.K - cVec.K)))
                {
                    bResult = true;
                }
            }

            return bResult;
        }
        /*! \fn bool IsPerpendicular(CVec cVec)
            \brief 兩向量是否垂直。   
            \param cVec 目標向量。   
            \retval true 兩向量垂直。   
            \retval false 兩向量不垂直。   
         */
        public Boolean IsPerpendicular(CVec cVec)
        {
            Boolean bResult = false;
            if (this.IsValid() && cVec.IsValid())
            {
                // The dot product is not normalized here, so longer vectors need a smaller cosine
                // to fall under dMicroZero.
                double Temp = this.I * cVec.I + this.J * cVec.J + this.K * cVec.K;
                if (CPubData.dMicroZero > Math.Abs(Temp))
                {
                    bResult = true;
                }
            }

            return bResult;
        }
        /*! \fn bool ReVec()
            \brief 反轉向量。   
            \retval true 反轉完成。   
         */
        public Boolean ReVec()
        {
            I = (-1) * I;
            J = (-1) * J;
            K = (-1) * K;

            return true;
        }
        /*! \fn bool IsValid()
            \brief 向量是否有大於0向量。   
            \retval true 有向量大於0。   
            \retval false 無向量大於0。   
         */
        public Boolean IsValid()
        {
            // A vector is valid unless all three components are below dZero in magnitude.
            if (((dZero > Math.Abs(I)) && (dZero > Math.Abs(J)) && (dZero > Math.Abs(K))))
            {
                return false;
            }
            return true;
        }
        /*! \fn void Normalize()
            \brief 單位化向量。   
         */
        public void Normalize()
        {
            if (!IsValid())
            {
                return;
            }
            double dR = Math.Sqrt(I * I + J * J + K * K);
            I /= dR;
            J /= dR;
            K /= dR;
        }
        #region 序列化
        enum enumVec_Ver
        {
            versionNum_201902 = 201902
        }

        //反序列化必須實現的構造函數
        protected CVec(SerializationInfo info, StreamingContext context)
        {
            // A missing or unrecognised version tag leaves the vector with its default values,
            // including dZero at 0.
            object objRes = info.GetValue("enumVec_Ver", typeof(enumVec_Ver));
            if (objRes == null)
            {
                return;
            }

            enumVec_Ver enumVer;
            if (!(objRes is enumVec_Ver))
            {
                return;
            }

            enumVer = (enumVec_Ver)objRes;
            switch (enumVer)
            {
                case enumVec_Ver.versionNum_201902:
                    {
                        dZero = (double)info.GetValue("dZeor", typeof(double));
                        I = (double)info.GetValue("I", typeof(double));
                        J = (double)info.GetValue("J", typeof(double));
                        K = (double)info.GetValue("K", typeof(double));
                    }
                    break;
                default:
                    break;
            }
        }
        //序列化必須實現的方法
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumVec_Ver", enumVec_Ver.versionNum_201902);
            info.AddValue("dZeor", dZero);
            info.AddValue("I", I);
            info.AddValue("J", J);
            info.AddValue("K", K);
        }
        #endregion
    }
    #endregion
}
