/*
 * Keeps a geometric element's position X, Y, Z and direction I, J, K as six tolerance items, each
 * with a nominal and an actual value. Setters write either nominal or actual values. The GetCur
 * methods convert the actual machine values through a supplied coordinate transform. The item list
 * drives output and copying, and serialization of the items follows the base class's part.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 几何元素数据：位置X,Y,Z和矢量I,J,K，实测值为机器坐标
    /// </summary>
    [Serializable]
    public class CNormalGeometory : CEleData
    {
        public CItemTol X { get; set; } = new CItemTol(enumElementItem.X);
        public CItemTol Y { get; set; } = new CItemTol(enumElementItem.Y);
        public CItemTol Z { get; set; } = new CItemTol(enumElementItem.Z);
        public CItemTol I { get; set; } = new CItemTol(enumElementItem.I);
        public CItemTol J { get; set; } = new CItemTol(enumElementItem.J);
        public CItemTol K { get; set; } = new CItemTol(enumElementItem.K);

        public CNormalGeometory()
        {
        }

        /// <summary>
        /// Nominal values are returned as stored, with no coordinate conversion.
        /// </summary>
        public void GetNorXYZ(ref double dx, ref double dy, ref double dz)
        {
            dx = X.dNormalValue;
            dy = Y.dNormalValue;
            dz = Z.dNormalValue;
        }

        public void GetNorIJK(ref double di, ref double dj, ref double dk)
        {
            di = I.dNormalValue;
            dj = J.dNormalValue;
            dk = K.dNormalValue;
        }

        public void SetNorXYZ(double dx, double dy, double dz)
        {
            X.dNormalValue = dx;
            Y.dNormalValue = dy;
            Z.dNormalValue = dz;
        }

        public void SetNorIJK(double di, double dj, double dk)
        {
            I.dNormalValue = di;
            J.dNormalValue = dj;
            K.dNormalValue = dk;
        }

        /// <summary>
        /// bIsNor时设置理论值，否则设置实测值
        /// </summary>
        public void SetMeaXYZIJK(CPnt cPnt, CVec cVec, bool bIsNor)
        {
            // With bIsNor only nominal values change; otherwise only actual values change, so one
            // call never touches both.
            if (bIsNor)
            {
                SetNorXYZ(cPnt.X, cPnt.Y, cPnt.Z);
                SetNorIJK(cVec.I, cVec.J, cVec.K);
                return;
            }
            X.dActualValue = cPnt.X;
            Y.dActualValue = cPnt.Y;
            Z.dActualValue = cPnt.Z;
            I.dActualValue = cVec.I;
            J.dActualValue = cVec.J;
            K.dActualValue = cVec.K;
        }

        /// <summary>
        /// 实测位置转换到当前坐标系
        /// </summary>
        public void GetCurXYZ(IDataTransFormPcs IPcs, ref double dx, ref double dy, ref double dz)
        {
            // Reads the actual values, which are machine coordinates, and lets IPcs write the
            // result into the three ref arguments.
            IPcs.GetCurXYZ(X.dActualValue, Y.dActualValue, Z.dActualValue, ref dx, ref dy, ref dz);
        }

        public void GetCurIJK(IDataTransFormPcs IPcs, ref double di, ref double dj, ref double dk)
        {
            // Directions go through GetCurIJK of the transform rather than GetCurXYZ.
            IPcs.GetCurIJK(I.dActualValue, J.dActualValue, K.dActualValue, ref di, ref dj, ref dk);
        }

        public CPnt GetCurPnt(IDataTransFormPcs IPcs)
        {
            // Builds a point from the actual values and returns the result of its Copy with the
            // transform.
            return new CPnt(X.dActualValue, Y.dActualValue, Z.dActualValue).Copy(IPcs);
        }

        public CVec GetCurVec(IDataTransFormPcs IPcs)
        {
            return new CVec(I.dActualValue, J.dActualValue, K.dActualValue, false).Copy(IPcs);
        }

        public override bool CopyTo(CEleData cEle)
        {
            // The base part is copied first, even when the target is not a CNormalGeometory. In
            // that case false is returned and the six items are left untouched.
            base.CopyTo(cEle);
            CNormalGeometory cGeo = cEle as CNormalGeometory;
            if (cGeo == null)
            {
                return false;
            }
            X.CopyTo(cGeo.X);
            Y.CopyTo(cGeo.Y);
            Z.CopyTo(cGeo.Z);
            I.CopyTo(cGeo.I);
            J.CopyTo(cGeo.J);
            K.CopyTo(cGeo.K);
            return true;
        }

        public override bool GenOutputData(COutputData cOutData)
        {
            // Adds one output cell per item, in the order X, Y, Z, I, J, K given by
            // GetAllTolItems, and always reports true.
            foreach (CItemTol cItem in GetAllTolItems())
            {
                GenOutputCellData(cOutData, cItem);
            }
            return true;
        }

        public override List<CItemTol> GetAllTolItems()
        {
            // Returns a new list on each call that holds the live items. Editing an item changes
            // this element, while adding to or removing from the list does not.
            return new List<CItemTol>() { X, Y, Z, I, J, K };
        }

        #region 序列化
        public enum enumCNormalGeometory_Ver
        {
            versionNum_202612 = 202612,
        }

        /// <summary>
        /// The base constructor reads its part first. This class's version key is separate, so both
        /// tags share the SerializationInfo, and a tag other than 202612 keeps the six default
        /// items.
        /// </summary>
        protected CNormalGeometory(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            if (info.GetValue("enumCNormalGeometory_Ver", typeof(enumCNormalGeometory_Ver)) is enumCNormalGeometory_Ver ver && ver == enumCNormalGeometory_Ver.versionNum_202612)
            {
                X = (CItemTol)info.GetValue("X", typeof(CItemTol));
                Y = (CItemTol)info.GetValue("Y", typeof(CItemTol));
                Z = (CItemTol)info.GetValue("Z", typeof(CItemTol));
                I = (CItemTol)info.GetValue("I", typeof(CItemTol));
                J = (CItemTol)info.GetValue("J", typeof(CItemTol));
                K = (CItemTol)info.GetValue("K", typeof(CItemTol));
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is added first into the same SerializationInfo, so the names here must not
            // repeat a key CEleData uses, or AddValue throws.
            base.GetObjectData(info, context);
            info.AddValue("enumCNormalGeometory_Ver", enumCNormalGeometory_Ver.versionNum_202612);
            info.AddValue("X", X);
            info.AddValue("Y", Y);
            info.AddValue("Z", Z);
            info.AddValue("I", I);
            info.AddValue("J", J);
            info.AddValue("K", K);
        }
        #endregion
    }
}
