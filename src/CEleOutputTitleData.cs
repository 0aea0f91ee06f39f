/*
 * Holds two records for element output: a title record (element type, names, coordinate type, unit
 * and free text) and a cell record (item kind, name, state, eight doubles and a degree). Both
 * records offer a deep copy and versioned ISerializable persistence. CEleOutputCellData.Exchange
 * builds a unit-converted copy of a cell. Each serialized form writes a version tag before any
 * field, and the reading constructor checks that tag before reading the rest. The writer and the
 * reader must therefore keep the same key names, one for one.
 */
using CoordSystem;
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CEleOutputTitleData : ISerializable
    {
        /// <summary>
        /// Starts as enumEleType.Un, and Reset returns it to that same value.
        /// </summary>
        public enumEleType eType { get; set; } = enumEleType.Un;
        public string sName { get; set; } = "";
        public string sPcsName { get; set; } = "";
        public enumCoordType eCoordType { get; set; }
        public enumUnit eUnit { get; set; }
        public string sOtherInfo { get; set; } = "";

        public CEleOutputTitleData()
        {
        }

        /// <summary>
        /// Returns each property to its initial value, except eUnit. Reset sets eUnit to
        /// enumUnit.mm, while a newly built instance keeps the enum's default value for it.
        /// </summary>
        public void Reset()
        {
            eType = enumEleType.Un;
            sName = "";
            sPcsName = "";
            eCoordType = default(enumCoordType);
            eUnit = enumUnit.mm;
            sOtherInfo = "";
            return;
        }

        /// <summary>
        /// Builds a separate instance. Strings are immutable, so sharing their references with the
        /// source still gives a full copy.
        /// </summary>
        public CEleOutputTitleData Copy()
        {
            CEleOutputTitleData cData = new CEleOutputTitleData();
            cData.eType = this.eType;
            cData.sName = this.sName;
            cData.sPcsName = this.sPcsName;
            cData.eCoordType = this.eCoordType;
            cData.eUnit = this.eUnit;
            cData.sOtherInfo = this.sOtherInfo;
            return cData;
        }

        #region 序列化
        /// <summary>
        /// Only one version exists. GetObjectData writes its value and the reading constructor
        /// checks it, so a new layout needs both a new member and a new case in the switch.
        /// </summary>
        private enum enumEleOutputTitleData_Ver
        {
            versionNum_201902 = 201902,
        }

        /// <summary>
        /// The formatter calls this constructor during deserialization. A stored version with no
        /// matching case reads nothing more, and each property keeps its initializer value. Under
        /// the known version, a missing key makes GetValue throw a SerializationException.
        /// </summary>
        protected CEleOutputTitleData(SerializationInfo info, StreamingContext context)
        {
            enumEleOutputTitleData_Ver version = (enumEleOutputTitleData_Ver)info.GetValue("enumEleOutputTitleData_Ver", typeof(enumEleOutputTitleData_Ver));
            switch (version)
            {
                case enumEleOutputTitleData_Ver.versionNum_201902:
                    this.eType = (enumEleType)info.GetValue("eType", typeof(enumEleType));
                    this.sName = (string)info.GetValue("sName", typeof(string));
                    this.sPcsName = (string)info.GetValue("sPcsName", typeof(string));
                    this.eCoordType = (enumCoordType)info.GetValue("eCoordType", typeof(enumCoordType));
                    this.eUnit = (enumUnit)info.GetValue("eUnit", typeof(enumUnit));
                    this.sOtherInfo = (string)info.GetValue("sOtherInfo", typeof(string));
                    break;
            }
        }
        /// <summary>
        /// Writes the version tag, then each property under the key name the reading constructor
        /// looks up. Renaming a key here without renaming it there breaks the reading of data
        /// already stored.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumEleOutputTitleData_Ver", enumEleOutputTitleData_Ver.versionNum_201902);
            info.AddValue("eType", this.eType);
            info.AddValue("sName", this.sName);
            info.AddValue("sPcsName", this.sPcsName);
            info.AddValue("eCoordType", this.eCoordType);
            info.AddValue("eUnit", this.eUnit);
            info.AddValue("sOtherInfo", this.sOtherInfo);
        }
        #endregion
    }

    [Serializable]
    public class CEleOutputCellData : ISerializable
    {
        public enumElementItem eItem { get; set; } = enumElementItem.NU;
        public string sName { get; set; } = "";
        /// <summary>
        /// Starts at -1 and is carried over unchanged by Copy, Exchange and serialization.
        /// </summary>
        public int nState { get; set; } = -1;
        public double dActual { get; set; } = 0.0;
        public double dNormal { get; set; } = 0.0;
        public double dUpTol { get; set; } = 0.0;
        public double dDnTol { get; set; } = 0.0;
        public double dDev { get; set; } = 0.0;
        public double dBon { get; set; } = 0.0;
        public double dMax { get; set; } = 0.0;
        public double dMin { get; set; } = 0.0;
        public int nDevDegree { get; set; } = 0;

        public CEleOutputCellData()
        {
        }

        /// <summary>
        /// Field-by-field copy that gives a separate instance, which can be changed without
        /// touching this one.
        /// </summary>
        public CEleOutputCellData Copy()
        {
            CEleOutputCellData cData = new CEleOutputCellData();
            cData.eItem = this.eItem;
            cData.sName = this.sName;
            cData.nState = this.nState;
            cData.dActual = this.dActual;
            cData.dNormal = this.dNormal;
            cData.dUpTol = this.dUpTol;
            cData.dDnTol = this.dDnTol;
            cData.dDev = this.dDev;
            cData.dBon = this.dBon;
            cData.dMax = this.dMax;
            cData.dMin = this.dMin;
            cData.nDevDegree = this.nDevDegree;
            return cData;
        }

        /// <summary>
        /// Returns a new cell with every length value converted from funit to tunit; this cell is
        /// left unchanged. Direction rows (I, J, K, MI, MJ, MK) and angle rows keep their values.
        /// </summary>
        public CEleOutputCellData Exchange(enumUnit funit, enumUnit tunit)
        {
            if ((eItem >= enumElementItem.I && eItem <= enumElementItem.MK) || eItem == enumElementItem.cAngle)
                tunit = funit;
            CEleOutputCellData cData = new CEleOutputCellData();
            cData.eItem = this.eItem;
            cData.sName = this.sName;
            cData.nState = this.nState;
            cData.dActual = CPubData.TUnitToTUnit(funit, tunit, this.dActual);
            cData.dNormal = CPubData.TUnitToTUnit(funit, tunit, this.dNormal);
            cData.dUpTol = CPubData.TUnitToTUnit(funit, tunit, this.dUpTol);
            cData.dDnTol = CPubData.TUnitToTUnit(funit, tunit, this.dDnTol);
            cData.dDev = CPubData.TUnitToTUnit(funit, tunit, this.dDev);
            cData.dBon = CPubData.TUnitToTUnit(funit, tunit, this.dBon);
            cData.dMax = CPubData.TUnitToTUnit(funit, tunit, this.dMax);
            cData.dMin = CPubData.TUnitToTUnit(funit, tunit, this.dMin);
            // nDevDegree is a grade, not a length, so it is copied as it is.
            cData.nDevDegree = this.nDevDegree;
            return cData;
        }

        #region 序列化
        private enum enumEleOutputCellData_Ver
        {
            versionNum_201902 = 201902,
        }

        /// <summary>
        /// Uses the same reading pattern as the title record. On an unknown version, nState stays
        /// -1 and every double stays 0.0.
        /// </summary>
        protected CEleOutputCellData(SerializationInfo info, StreamingContext context)
        {
            enumEleOutputCellData_Ver version = (enumEleOutputCellData_Ver)info.GetValue("enumEleOutputCellData_Ver", typeof(enumEleOutputCellData_Ver));
            switch (version)
            {
                case enumEleOutputCellData_Ver.versionNum_201902:
                    this.eItem = (enumElementItem)info.GetValue("eItem", typeof(enumElementItem));
                    this.sName = (string)info.GetValue("sName", typeof(string));
                    this.nState = (int)info.GetValue("nState", typeof(int));
                    this.dActual = (double)info.GetValue("dActual", typeof(double));
                    this.dNormal = (double)info.GetValue("dNormal", typeof(double));
                    this.dUpTol = (double)info.GetValue("dUpTol", typeof(double));
                    this.dDnTol = (double)info.GetValue("dDnTol", typeof(double));
                    this.dDev = (double)info.GetValue("dDev", typeof(double));
                    this.dBon = (double)info.GetValue("dBon", typeof(double));
                    this.dMax = (double)info.GetValue("dMax", typeof(double));
                    this.dMin = (double)info.GetValue("dMin", typeof(double));
                    this.nDevDegree = (int)info.GetValue("nDevDegree", typeof(int));
                    break;
            }
        }
        /// <summary>
        /// The key names and the version tag must match the reading constructor above.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumEleOutputCellData_Ver", enumEleOutputCellData_Ver.versionNum_201902);
            info.AddValue("eItem", this.eItem);
            info.AddValue("sName", this.sName);
            info.AddValue("nState", this.nState);
            info.AddValue("dActual", this.dActual);
            info.AddValue("dNormal", this.dNormal);
            info.AddValue("dUpTol", this.dUpTol);
            info.AddValue("dDnTol", this.dDnTol);
            info.AddValue("dDev", this.dDev);
            info.AddValue("dBon", this.dBon);
            info.AddValue("dMax", this.dMax);
            info.AddValue("dMin", this.dMin);
            info.AddValue("nDevDegree", this.nDevDegree);
        }
        #endregion
    }
}
