/*
 * Holds one measured value with its upper and lower limits and grades it against them. Evaluate
 * sets a state of over, under or within the limits, plus a signed deviation grade measured from
 * the centre of the band, and returns the state. The constructor calls Reset, so a new object
 * starts with every number at zero and an empty name. CopyTo copies every field into another
 * instance. GetObjectData writes the fields under fixed names with a version tag, and the
 * protected constructor reads them back only when that tag matches.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CTolData : ISerializable
    {
        /// <summary>
        /// 檢測数值
        /// </summary>
        public double dDev { get; set; }
        /// <summary>
        /// 上偏差
        /// </summary>
        public double dUp { get; set; }
        /// <summary>
        /// 下偏差
        /// </summary>
        public double dDn { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public int nState { get; set; }
        /// <summary>
        /// 主判据差数
        /// </summary>
        public int nDevDegree { get; set; }
        /// <summary>
        /// 输出名称
        /// </summary>
        public string sOutName { get; set; }
        /// <summary>
        /// 荧光
        /// </summary>
        public double dBON { get; set; }

        public double dMax { get; set; }
        public double dMin { get; set; }

        public CTolData()
        {
            Reset();
        }

        /// <summary>
        /// Splits the band dUp..dDn into CPubData.nEvaDegree equal steps. For example, with dUp
        /// 0.1, dDn -0.1 and nEvaDegree 8, each step is 0.025 and the centre is 0. A dDev of 0.06
        /// gets grade 3 because it lies between 0.05 and 0.075. A dDev of 0.12 is over the limit
        /// and gets state 1 with grade 8/2+1 = 5.
        /// </summary>
        public int Evaluate()
        {
            double dValUp, dValDn;

            dValUp = this.dUp;
            dValDn = this.dDn;
            double dSec = 0.0;
            double dCutVal = 0.0;
            double dCenVal = 0.0, m_dDev = 0.0;

            m_dDev = this.dDev;

            // If dUp equals dDn, the step width dSec is zero, so any value off the centre falls in
            // the outermost grade.
            double dTolSum = dValUp - dValDn;
            dSec = dTolSum / CPubData.nEvaDegree;
            dCutVal = dTolSum / 2.0;
            dCenVal = (dValUp + dValDn) / 2.0;
            // A value beyond a limit by no more than dZero still counts as within range, so a
            // value sitting on a limit passes.
            if (m_dDev - dValUp > CPubData.dZero)
            {
                nState = 1;       
                // Out-of-range values get a grade one step beyond half the step count, with the
                // sign giving the direction.
                nDevDegree = CPubData.nEvaDegree / 2 + 1;
            }
            else if (dValDn - m_dDev > CPubData.dZero)
            {
                nState = -1;
                nDevDegree = -(CPubData.nEvaDegree / 2 + 1);
            }
            else
            {
                nState = 0;
                double dCalDev = dCenVal - m_dDev;
                // Values within dZero of the centre get grade 0 and take neither graded branch.
                if (Math.Abs(m_dDev - dCenVal) < CPubData.dZero)
                {
                    nDevDegree = 0;
                }
                else
                {
                    if (m_dDev - dCenVal > CPubData.dZero)
                    {
                        dCalDev = m_dDev - dCenVal;

                        Math.Abs(dCalDev / dCutVal);

                        // These four tests cover disjoint bands: up to one step, up to two, up to
                        // three, and beyond three. Exactly one of them assigns a grade.
                        if (dCalDev - dSec <= CPubData.dZero)
                            nDevDegree = 1;
                        if (dCalDev - dSec > CPubData.dZero && dCalDev - 2 * dSec <= CPubData.dZero)
                            nDevDegree = 2;
                        if (dCalDev - 2 * dSec > CPubData.dZero && dCalDev - 3 * dSec <= CPubData.dZero)
                            nDevDegree = 3;
                        if (dCalDev - 3 * dSec > CPubData.dZero)
                            nDevDegree = 4;
                            
                        
                    }
                    else if (dCenVal - m_dDev > CPubData.dZero)
                    {
                        Math.Abs(dCalDev / dCutVal);
                        // Here dCalDev still holds centre minus value, which is positive. The same
                        // band tests therefore apply to its magnitude, and the grade sign is
                        // flipped.
                        if (dCalDev - dSec <= CPubData.dZero)
                            nDevDegree = -1;
                        if (dCalDev - 2 * dSec <= CPubData.dZero && dCalDev - dSec > CPubData.dZero)
                            nDevDegree = -2;
                        if (dCalDev - 3 * dSec <= CPubData.dZero && dCalDev - 2 * dSec > CPubData.dZero)
                            nDevDegree = -3;
                        if (dCalDev - 3 * dSec > CPubData.dZero)
                            nDevDegree = -4;
                        
                    }
                }
                               
            }
            return nState;
        }

        /// <summary>
        /// sOutName is set to an empty string, not null.
        /// </summary>
        public void Reset()
        {
            dDev = 0.0;
            dUp = 0.0;
            dDn = 0.0;
            nState = 0;
            sOutName = "";
            dBON = 0.0;

            dMax = 0.0;
            dMin =  0.0;
            nDevDegree = 0;
        }

        public bool CopyTo(CTolData cTol)
        {
            // A null target leaves everything unchanged and reports false.
            if (cTol == null) return false;

            cTol.dDev = this.dDev;
            cTol.dUp = this.dUp;
            cTol.dDn = this.dDn;
            cTol.nState = this.nState;
            cTol.sOutName = this.sOutName;
            cTol.dBON = this.dBON;

            cTol.dMax = this.dMax;
            cTol.dMin= this.dMin;
            cTol.nDevDegree = this.nDevDegree;

            return true;
        }

        private enum enumTolData_Ver
        {
            /// <summary>
            /// The number of this single member is the tag that GetObjectData writes and the
            /// deserializing constructor switches on.
            /// </summary>
            versionNum_201902 = 201902
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The tag is written under its own key so the reading side can choose how to read the
            // remaining keys.
            info.AddValue("enumTolData_Ver", enumTolData_Ver.versionNum_201902);

            info.AddValue("dDev", this.dDev);
            info.AddValue("dUp", this.dUp);
            info.AddValue("dDn", this.dDn);
            info.AddValue("nState", this.nState);
            info.AddValue("nDevDegree", this.nDevDegree);

            info.AddValue("sOutName", this.sOutName);
            info.AddValue("dBON", this.dBON);

            info.AddValue("dMax", this.dMax);
            info.AddValue("dMin", this.dMin);
            
        }
        /// <summary>
        /// This constructor does not call Reset. If the tag matches no case, the numbers keep their
        /// zero defaults and sOutName stays null.
        /// </summary>
        protected CTolData(SerializationInfo info, StreamingContext context)
        {
            object value1;
            value1 = info.GetValue("enumTolData_Ver", typeof(enumTolData_Ver));
            if (value1 != null)
            {
                switch ((enumTolData_Ver)value1)
                {
                    case enumTolData_Ver.versionNum_201902:
                        {
                            // Each key here must match the name used in GetObjectData, or reading
                            // fails for that field.
                            dDev = (double)info.GetValue("dDev", typeof(double));
                            dUp = (double)info.GetValue("dUp", typeof(double));
                            dDn = (double)info.GetValue("dDn", typeof(double));
                            nState = (int)info.GetValue("nState", typeof(int));
                            nDevDegree = (int)info.GetValue("nDevDegree", typeof(int));                            
                            sOutName = (string)info.GetValue("sOutName", typeof(string));
                            dBON = (double)info.GetValue("dBON", typeof(double));

                            dMax = (double)info.GetValue("dMax", typeof(double));
                            dMin = (double)info.GetValue("dMin", typeof(double));

                        }
                        break;
                }
            }
        }

    }
}
