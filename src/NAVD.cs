/*
 * Pairs a nominal point and an actual point with two direction vectors, a deviation and a mode.
 * CalDev fills the deviation from the points and cActVec. CopyTo writes every member into another
 * instance's existing objects. ISerializable saves and restores all six members under a version
 * tag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Inspect_Model
{
    [Serializable()]
    public class NAVD:ISerializable
    {
        private enum enumNAVD_Ver
        {
            versionNum_201902 = 201902
        }

        public CPnt cNormal { get; set; } = new CPnt();
        public CPnt cActual { get; set; } = new CPnt();

        public CVec cActVec { get; set; } = new CVec();
        public CVec cNorVec { get; set; } = new CVec();

        /// <summary>
        /// Changed only by CalDev, CopyTo and the reading constructor.
        /// </summary>
        public double dDev { get; set; }

        public int nMode { get; set; }
        /// <summary>
        /// 计算每个点的偏差
        /// </summary>
        /// <returns></returns>
        public int CalDev()
        {
            // Signed deviation: the dot product of (actual − nominal) with cActVec. Example:
            // actual (1,2,3.5), nominal (1,2,3) and vector (0,0,1) give 0.5. A vector that is not
            // of unit length scales the result by its length. cNorVec takes no part, and the
            // method always returns 0.
            this.dDev = (this.cActual.X - this.cNormal.X) * this.cActVec.I + (this.cActual.Y - this.cNormal.Y) * this.cActVec.J + (this.cActual.Z - this.cNormal.Z) * this.cActVec.K;
            return (0);
        }

        /// <summary>构造方法</summary>
        /// <param> 无 </param>
        /// <returns></returns>
        /// <retval></retval>
        /// <example>用于初始化该类。</example>
        public NAVD()
        {
        }
        /// <summary>
        /// Copies into the target's own CPnt and CVec objects through their CopyTo. The target
        /// keeps its instances and they must not be null.
        /// </summary>
        public void CopyTo(NAVD cNAVD)
        {
            this.cNormal.CopyTo(cNAVD.cNormal);
            this.cActual.CopyTo(cNAVD.cActual);
            this.cActVec.CopyTo(cNAVD.cActVec);
            this.cNorVec.CopyTo(cNAVD.cNorVec);
            cNAVD.dDev = this.dDev;
            cNAVD.nMode = this.nMode;
        }

        #region 序列化部分


        /// <summary>
        /// For version 201902 replaces the four point and vector objects with the stored ones and
        /// reads dDev and nMode. Any other tag keeps the freshly created empty objects.
        /// </summary>
        protected NAVD(SerializationInfo info, StreamingContext context)
        {
            object cCheckVer = info.GetValue("enumNAVD_Ver", typeof(enumNAVD_Ver));
            if (cCheckVer != null)
            {
                switch ((enumNAVD_Ver)cCheckVer)
                {
                    case enumNAVD_Ver.versionNum_201902:
                        cNormal     = (CPnt)info.GetValue("cNormal", typeof(CPnt));
                        cActual     = (CPnt)info.GetValue("cActual", typeof(CPnt));

                        cActVec     = (CVec)info.GetValue("cActVec", typeof(CVec));
                        cNorVec     = (CVec)info.GetValue("cNorVec", typeof(CVec));

                        dDev        = (double)info.GetValue("dDev", typeof(double));
                        nMode       = (int)info.GetValue("nMode", typeof(int));

                        break;


                }
            }
        }



        /// <summary>
        /// Writes the tag and all six members under the keys the reading constructor reads. The
        /// points and vectors are stored as nested objects.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("enumNAVD_Ver", enumNAVD_Ver.versionNum_201902);

            info.AddValue("cNormal", cNormal);
            info.AddValue("cActual", cActual);

            info.AddValue("cActVec", cActVec);
            info.AddValue("cNorVec", cNorVec);

            info.AddValue("dDev", dDev);
            info.AddValue("nMode", nMode);

        }



        #endregion


    }
}
