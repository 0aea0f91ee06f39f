/*
 * Hold the motion settings for three kinds of movement: a go-to move, a point-measure move and a
 * jog-box retract. Each kind has default values, a validity check, a repair step that restores
 * defaults and a copy routine. The go-to and point-measure settings can also render themselves as
 * command text. Each number sits next to a dotted key string built from its group key, and CopyTo
 * copies the keys along with the numbers. CMovePara bundles one of each kind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Inspect_Model
{
    public class CGoToPar
    {
        public string sKey = "GoToPar";
        public string sSpeedKey = "GoToPar.Speed";
        public double dSpeed = 30.0;
        public string sAccelKey = "GoToPar.Accel";
        public double dAccel = 60.0;
        public string sDecelKey = "GoToPar.Decel";
        public double dDecel = 60.0;
        /// <summary>
        /// Formats with the invariant culture and three decimals, so the defaults give
        /// GOTOPAR(30.000,60.000) on any system locale. dDecel is not part of the text.
        /// </summary>
        public string GenCmd()
        {
            return String.Format(CultureInfo.InvariantCulture, "GOTOPAR({0:F3},{1:F3})",
                dSpeed,
                dAccel);
        }
        public void CopyTo(CGoToPar cGoToPar)
        {
            cGoToPar.sKey = sKey;
            cGoToPar.sSpeedKey = sSpeedKey;
            cGoToPar.dSpeed = dSpeed;
            cGoToPar.sAccelKey = sAccelKey;
            cGoToPar.dAccel = dAccel;
            cGoToPar.sDecelKey = sDecelKey;
            cGoToPar.dDecel = dDecel;
        }
        /// <summary>
        /// Rejects a zero or negative speed or accel. dDecel is not checked here, but
        /// CheckByDefault does repair it.
        /// </summary>
        public bool CheckParaData()
        {
            if ((this.dSpeed <= 0) || (this.dAccel <= 0))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Replaces each value that is not above CPubData.dZero with the matching field
        /// initializer, so a dSpeed of -5 becomes 30. Values above the threshold are kept.
        /// </summary>
        public void CheckByDefault()
        {
            if (this.dSpeed <= CPubData.dZero)
            {
                this.dSpeed = 30;
            }
            if (this.dAccel <= CPubData.dZero)
            {
                this.dAccel = 60;
            }
            if (this.dDecel <= CPubData.dZero)
            {
                this.dDecel = 60;
            }
        }
    }

    public class CPtMeasPar
    {
        public string sKey = "PtMeasPar";
        public string sSpeedKey = "PtMeasPar.Speed";
        public double dSpeed = 5.0;
        public string sAccelKey = "PtMeasPar.Accel";
        public double dAccel = 10.0;
        public string sApproachKey = "PtMeasPar.Approach";
        public double dApproach = 2.0;
        public string sSearchKey = "PtMeasPar.Search";
        public double dSearch = 2.0;
        public string sRetractSpeedKey = "PtMeasPar.Retract.Speed";
        public double dRetractSpeed = 10.0;
        public string sRetractKey = "PtMeasPar.Retract";
        public double dRetract = 2.0;
        /// <summary>
        /// The argument order is fixed: speed, accel, approach, search, retract speed, retract.
        /// With the defaults this yields PTMEASPAR(5.000,10.000,2.000,2.000,10.000,2.000).
        /// </summary>
        public string GenCmd()
        {
            return String.Format(CultureInfo.InvariantCulture, "PTMEASPAR({0:F3},{1:F3},{2:F3},{3:F3},{4:F3},{5:F3})", 
                dSpeed,
                dAccel,
                dApproach,
                dSearch,
                dRetractSpeed,
                dRetract);
        }
        public void CopyTo(CPtMeasPar cPtMeas)
        {
            cPtMeas.sKey = sKey;
            cPtMeas.sSpeedKey = sSpeedKey;
            cPtMeas.dSpeed = dSpeed;
            cPtMeas.sAccelKey = sAccelKey;
            cPtMeas.dAccel = dAccel;
            cPtMeas.sApproachKey = sApproachKey;
            cPtMeas.dApproach = dApproach;
            cPtMeas.sSearchKey = sSearchKey;
            cPtMeas.dSearch = dSearch;
            cPtMeas.sRetractSpeedKey = sRetractSpeedKey;
            cPtMeas.dRetractSpeed = dRetractSpeed;
            cPtMeas.sRetractKey = sRetractKey;
            cPtMeas.dRetract = dRetract;
        }
        /// <summary>
        /// Valid only when all six values are positive; a single zero value makes the whole set
        /// fail.
        /// </summary>
        public bool CheckParaData()
        {
            if ((this.dSpeed <= 0) ||
                (this.dAccel <= 0) ||
                (this.dApproach <= 0) ||
                (this.dSearch <= 0) ||
                (this.dRetractSpeed <= 0) ||
                (this.dRetract <= 0))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the same repair rule as CGoToPar.CheckByDefault, with this class's initializer
        /// values as the fallbacks.
        /// </summary>
        public void CheckByDefault()
        {
            if (this.dSpeed <= CPubData.dZero)
            {
                this.dSpeed = 5;
            }
            if (this.dAccel <= CPubData.dZero)
            {
                this.dAccel = 10;
            }
            if (this.dApproach <= CPubData.dZero)
            {
                this.dApproach = 2;
            }
            if (this.dSearch <= CPubData.dZero)
            {
                this.dSearch = 2;
            }
            if (this.dRetractSpeed <= CPubData.dZero)
            {
                this.dRetractSpeed = 10;
            }
            if (this.dRetract <= CPubData.dZero)
            {
                this.dRetract = 2;
            }
        }
    }

    /// <summary>
    /// Produces no command text; only its two retract values are checked and repaired.
    /// </summary>
    public class CJogboxPar
    {
        public string sKey = "JogboxPar";
        public string sRetractDistanceKey = "JogboxPar.Retract.Distance";
        public double dRetractDistance = 3.0;
        public string sRetractSpeedKey = "JogboxPar.Retract.Speed";
        public double dRetractSpeed = 10.0;
        public void CopyTo(CJogboxPar cJogbox)
        {
            cJogbox.sKey = sKey;
            cJogbox.sRetractDistanceKey = sRetractDistanceKey;
            cJogbox.dRetractDistance = dRetractDistance;
            cJogbox.sRetractSpeedKey = sRetractSpeedKey;
            cJogbox.dRetractSpeed = dRetractSpeed;
        }
        public bool CheckParaData()
        {
            if ((this.dRetractDistance <= 0) ||
                (this.dRetractSpeed <= 0))
            {
                return false;
            }
            return true;
        }
        public void CheckByDefault()
        {
            if (this.dRetractDistance <= CPubData.dZero)
            {
                this.dRetractDistance = 3;
            }
            if (this.dRetractSpeed <= CPubData.dZero)
            {
                this.dRetractSpeed = 10;
            }
        }
    }

    public class CMovePara
    {
        public CGoToPar cGoToPar = new CGoToPar();
        public CPtMeasPar cPtMeasPar = new CPtMeasPar();
        public CJogboxPar cJogboxPar = new CJogboxPar();
        /// <summary>
        /// Copies into the target's existing sub-objects rather than replacing them. The target
        /// keeps its own instances, so all three of its members must be non-null.
        /// </summary>
        public void CopyTo(CMovePara movePara)
        {
            cGoToPar.CopyTo(movePara.cGoToPar);
            cPtMeasPar.CopyTo(movePara.cPtMeasPar);
            cJogboxPar.CopyTo(movePara.cJogboxPar);
        }
    }
}
