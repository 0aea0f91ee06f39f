/*
 * Represents one probe hit: position, direction, an extra value C, probe radius, a type and detail
 * text, and twelve extension slots reached through the indexer. Copy, Exchange, CopyToCur and
 * CopyToMcs each build a fresh instance with its own extension array, then keep the values,
 * convert units, or move position and direction through a transform interface with its GetCur or
 * GetOrg calls. TransToCur and TransToMcs do those same transforms in place on this point. The
 * ISerializable pair saves the whole state under a version tag.
 */
using CoordSystem;
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 用于存储测量过程中得到的采点数据信息,用于记录采点的相关信息同时用于产生指令
    /// </summary>
    [Serializable]
    public class CMeaPoint:ISerializable
    {
        public enumMeaPntType eType
        {
            get;
            set;
        }
        //采点类型详细分类
        public string sDetail
        {
            get;
            set;
        }
        //采点数据
        public double X
        {
            get;
            set;
        }
        public double Y
        {
            get;
            set;
        }
        public double Z
        {
            get;
            set;
        }
        public double C
        {
            get;
            set;
        }
        public double I
        {
            get;
            set;
        }
        public double J
        {
            get;
            set;
        }
        public double K
        {
            get;
            set;
        }
        //探针直径
        public double dRadius
        {
            get;
            set;
        }
        #region 扩展参数
        //预留扩展参数，用于记录采点扩展数据，如悬梁长度等额
        private double[] Extends=null;
        /// <summary>
        /// No bounds check of its own: an index outside 0 to 11 throws from the array access.
        /// </summary>
        public double this[int Index]
        {
            get
            {
                return Extends[Index];
            }
            set
            {
                Extends[Index] = value;
            }
        }
        #endregion
        public CMeaPoint()
        {
            // The array must exist before Init, which writes zero into each of its twelve slots.
            Extends = new double[12];
            Init();
        }
        /// <summary>
        /// Unlike the parameterless constructor this does not call Init; the new array is still all
        /// zeros, and C and sDetail are set explicitly here.
        /// </summary>
        public CMeaPoint(enumMeaPntType eMeaType, double dx, double dy, double dz, double di, double dj, double dk, double dProbeRadius)
        {
            this.eType = eMeaType;
            this.X = dx;
            this.Y = dy;
            this.Z = dz;
            this.I = di;
            this.J = dj;
            this.K = dk;
            this.dRadius = dProbeRadius;
            this.sDetail = "";
            this.C = 0;
            this.Extends = new double[12];
        }
        /// <summary>
        /// 复位
        /// </summary>
        public void Init()
        {
            this.X = 0;
            this.Y = 0;
            this.Z = 0;
            this.I = 0;
            this.J = 0;
            this.K = 0;
            this.C = 0;
            // A reset point has a radius of 1, not 0, and is marked as untouched.
            this.dRadius = 1;
            this.eType = enumMeaPntType.UnTouch;
            this.sDetail = "";
            for (int i = 0; i < 12; i++)
            {
                this.Extends[i] = 0;
            }
        }
        /// <summary>
        /// 采点复制
        /// </summary>
        /// <returns></returns>
        public CMeaPoint Copy()
        {
            // The new point gets its own extension array, so editing the copy's slots never
            // changes this point.
            CMeaPoint cmp = new CMeaPoint();
            cmp.X = X;
            cmp.Y = Y;
            cmp.Z = Z;
            cmp.I = I;
            cmp.J = J;
            cmp.K = K;
            cmp.C = C;
            cmp.dRadius = dRadius;
            cmp.eType = eType;
            cmp.sDetail = sDetail;
            for (int i = 0; i < 12; i++)
            {
                cmp.Extends[i] = Extends[i];
            }
            return cmp;

        }
        //采点数据转换
        public CMeaPoint Exchange(enumUnit funit,enumUnit tunit)
        {
            // Position, C, radius and all twelve extension slots go through the unit conversion,
            // while I, J and K are copied unchanged; type and detail are kept.
            CMeaPoint cmp = new CMeaPoint();
            cmp.X = CPubData.TUnitToTUnit(funit, tunit, X);
            cmp.Y = CPubData.TUnitToTUnit(funit, tunit, Y);
            cmp.Z = CPubData.TUnitToTUnit(funit, tunit, Z);
            cmp.I = I;
            cmp.J = J;
            cmp.K = K;
            cmp.C = CPubData.TUnitToTUnit(funit, tunit, C);
            cmp.dRadius = CPubData.TUnitToTUnit(funit, tunit, dRadius);
            cmp.eType = eType;
            cmp.sDetail = sDetail;
            for (int i = 0; i < 12; i++)
            {
                cmp.Extends[i] = CPubData.TUnitToTUnit(funit, tunit, Extends[i]);
            }
            return cmp;
        }
        /// <summary>
        /// 采点转换到当前坐标系下
        /// </summary>
        /// <param name="IPcs"></param>
        /// <returns></returns>
        public CMeaPoint CopyToCur(IDataTransFormPcs IPcs)
        {
            // The copy is transformed and this point keeps its stored coordinates;
            // CMeaPointList.GetCur relies on this to hand out converted points without altering
            // the list.
            CMeaPoint cmp = new CMeaPoint();
            cmp.X = X;
            cmp.Y = Y;
            cmp.Z = Z;
            cmp.I = I;
            cmp.J = J;
            cmp.K = K;
            cmp.C = C;
            cmp.dRadius = dRadius;
            cmp.eType = eType;
            cmp.sDetail = sDetail;
            for (int i = 0; i < 12; i++)
            {
                cmp.Extends[i] = Extends[i];
            }
            cmp.TransToCur(IPcs);
            return cmp;
        }
        /// <summary>
        /// 采点转换到被测坐标系下
        /// </summary>
        /// <param name="IPcs"></param>
        /// <returns></returns>
        public CMeaPoint CopyToMcs(IDataTransFormPcs IPcs)
        {
            // Used by CMeaPointList.CopyToMcs to build a list of transformed points while the
            // source points stay as they are.
            CMeaPoint cmp = new CMeaPoint();
            cmp.X = X;
            cmp.Y = Y;
            cmp.Z = Z;
            cmp.I = I;
            cmp.J = J;
            cmp.K = K;
            cmp.C = C;
            cmp.dRadius = dRadius;
            cmp.eType = eType;
            cmp.sDetail = sDetail;
            for (int i = 0; i < 12; i++)
            {
                cmp.Extends[i] = Extends[i];
            }
            cmp.TransToMcs(IPcs);
            return cmp;
        }
        /// <summary>
        /// 采点转换到当前坐标系下
        /// </summary>
        /// <param name="IPcs"></param>
        public void TransToCur(IDataTransFormPcs IPcs)
        {
            // Each triple is passed by ref, the transform writes its result back into the locals,
            // and these are copied into the point; position and direction use separate calls, and
            // C, radius and extension slots are not transformed.
            double dx = 0, dy = 0, dz = 0;
            dx = X;
            dy = Y;
            dz = Z;
            IPcs.GetCurXYZ(ref dx, ref dy, ref dz, 0);
            X = dx;
            Y = dy;
            Z = dz;
            dx = I;
            dy = J;
            dz = K;
            IPcs.GetCurIJK(ref dx, ref dy, ref dz, 0);
            I = dx;
            J = dy;
            K = dz;
        }
        /// <summary>
        /// 采点转换到被测坐标系下
        /// </summary>
        /// <param name="IPcs"></param>
        public void TransToMcs(IDataTransFormPcs IPcs)
        {
            // Counterpart of TransToCur using the GetOrg calls of the same interface, with the
            // same ref pattern and the same untouched fields.
            double dx = 0, dy = 0, dz = 0;
            dx = X;
            dy = Y;
            dz = Z;
            IPcs.GetOrgXYZ(ref dx, ref dy, ref dz, 0);
            X = dx;
            Y = dy;
            Z = dz;

            dx = I;
            dy = J;
            dz = K;
            IPcs.GetOrgIJK(ref dx, ref dy, ref dz, 0);
            I = dx;
            J = dy;
            K = dz;
        }
        /// <summary>
        /// Tag checked in the deserializing constructor; an unrecognised tag reads nothing, leaving
        /// the properties at their defaults and Extends null.
        /// </summary>
        private enum enumMeaPoint_Ver
        {
            versionNum_201902 = 1,
        }
        protected CMeaPoint(SerializationInfo info, StreamingContext context)
        {
            enumMeaPoint_Ver version = (enumMeaPoint_Ver)info.GetValue("enumMeaPoint_Ver", typeof(enumMeaPoint_Ver));
            switch (version)
            {
                case enumMeaPoint_Ver.versionNum_201902:
                    eType = (enumMeaPntType)info.GetValue("eType", typeof(enumMeaPntType));
                    sDetail = (string)info.GetValue("sDetail", typeof(string));
                    X = (double)info.GetValue("X", typeof(double));
                    Y = (double)info.GetValue("Y", typeof(double));
                    Z = (double)info.GetValue("Z", typeof(double));
                    C = (double)info.GetValue("C", typeof(double));
                    I = (double)info.GetValue("I", typeof(double));
                    J = (double)info.GetValue("J", typeof(double));
                    K = (double)info.GetValue("K", typeof(double));
                    dRadius = (double)info.GetValue("dRadius", typeof(double));
                    // Replaces the array wholesale, so the restored length is whatever was stored
                    // rather than the twelve the constructors create.
                    Extends = (double[])info.GetValue("Extends", typeof(double[]));
                    break;

            }
        }
        /// <summary>
        /// Key names must match the strings read back in the constructor above.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumMeaPoint_Ver", enumMeaPoint_Ver.versionNum_201902);
            info.AddValue("eType", eType);
            info.AddValue("sDetail", sDetail);
            info.AddValue("X", X);
            info.AddValue("Y", Y);
            info.AddValue("Z", Z);
            info.AddValue("C", C);
            info.AddValue("I", I);
            info.AddValue("J", J);
            info.AddValue("K", K);
            info.AddValue("dRadius", dRadius);
            info.AddValue("Extends", Extends);
        }
    }
}
