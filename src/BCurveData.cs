/*
 * Describes a curve by a degree, four flags (3D, closed, periodic, rational), a list of control
 * points, a list of knots and a list of weights. Through ISerializable it writes these values
 * under a version tag, and it reads them back only when that tag matches. Reset clears the object
 * in place. Copy gives an independent set of lists. The lists start empty, so Clear and ToArray
 * work on a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable()]
    public class BCurveData : ISerializable
    {
        /// <summary>
        /// The value of this tag is written first. The reading constructor loads fields only for
        /// versionNum_201902, so an unknown tag leaves every member at its default.
        /// </summary>
        private enum enumBCurveData_Ver
        {
            versionNum_201902 = 201902
        }

        public int nDegree                  { get; set; }
        public bool bIs3D                   { get; set; }
        public bool bIsClosed               { get; set; }
        public bool bIsPeriodic             { get; set; }
        public bool bIsRational             { get; set; }
        public List<CPnt> cCtrPoints        { get; set; } = new List<CPnt>();
        public List<double> dKnots          { get; set; } = new List<double>();
        public List<double> dWeights        { get; set; } = new List<double>();

        public BCurveData()
        {
        }

        #region 序列化函数
        /// <summary>
        /// Reading constructor. It fetches the tag first. For a known version it reads each key
        /// that GetObjectData writes. Any other version falls out of the switch, which leaves the
        /// degree at 0, the flags false and the lists empty.
        /// </summary>
        protected BCurveData(SerializationInfo info, StreamingContext context)
        {
            //序列化函数
            object cCheckVer = info.GetValue("enumBCurveData_Ver", typeof(enumBCurveData_Ver));
            if (cCheckVer != null)
            {
                switch ((enumBCurveData_Ver)cCheckVer)
                {
                    case enumBCurveData_Ver.versionNum_201902:
                        nDegree         = (int)info.GetValue("nDegree", typeof(int));
                        bIs3D           = (bool)info.GetValue("bIs3D", typeof(bool));
                        bIsClosed       = (bool)info.GetValue("bIsClosed", typeof(bool));
                        bIsPeriodic     = (bool)info.GetValue("bIsPeriodic", typeof(bool));
                        bIsRational     = (bool)info.GetValue("bIsRational", typeof(bool));
                        cCtrPoints      = (List<CPnt>)info.GetValue("cCtrPoints", typeof(List<CPnt>));
                        dKnots          = (List<double>)info.GetValue("dKnots", typeof(List<double>));
                        dWeights        = (List<double>)info.GetValue("dWeights", typeof(List<double>));
                        break;


                }
            }
        }
        /// <summary>
        /// The key names here must match the ones the reading constructor asks for. Renaming a key
        /// makes stored data unreadable. The three lists are added as whole objects, so the
        /// formatter stores them nested with their elements.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("enumBCurveData_Ver", enumBCurveData_Ver.versionNum_201902);
            info.AddValue("nDegree", nDegree);
            info.AddValue("bIs3D", bIs3D);
            info.AddValue("bIsClosed", bIsClosed);
            info.AddValue("bIsPeriodic", bIsPeriodic);
            info.AddValue("bIsRational", bIsRational);
            info.AddValue("cCtrPoints", cCtrPoints);
            info.AddValue("dKnots", dKnots);
            info.AddValue("dWeights", dWeights);
        
        }
        #endregion

        /// <summary>
        /// The lists are cleared rather than replaced, so any code holding a reference to them also
        /// sees them empty afterwards.
        /// </summary>
        public void Reset()
        {
            this.nDegree = 0;
            this.bIs3D = false;
            this.bIsClosed = false;
            this.bIsPeriodic = false;
            this.bIsRational = false;
            cCtrPoints.Clear();
            dKnots.Clear();
            dWeights.Clear();
        }

        /// <summary>
        /// The three lists are rebuilt from arrays, so adding or removing entries in the copy
        /// leaves this object's lists unchanged. Whether the CPnt entries themselves are shared
        /// depends on CPnt.
        /// </summary>
        public BCurveData Copy()
        {
            BCurveData cData = new BCurveData();
            cData.nDegree = nDegree;
            cData.bIs3D = bIs3D;
            cData.bIsClosed = bIsClosed;
            cData.bIsPeriodic = bIsPeriodic;
            cData.bIsRational = bIsRational;

            cData.cCtrPoints = new List<CPnt>(cCtrPoints.ToArray());    
            cData.dKnots = new List<double>(dKnots.ToArray());
            cData.dWeights = new List<double>(dWeights.ToArray());

            return cData;
        }


    }
}
