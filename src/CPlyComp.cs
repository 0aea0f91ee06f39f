/*
 * Holds a mode and a numeric value and renders them as one command string; the constructor and
 * Reset both set mode NU and value 0.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CPlyComp:ISerializable
    {
        public CPlyComp()
        {
            eMode = enumPlyMode.NU;
            dValue = 0;
        }
        public void Reset()
        {
            eMode = enumPlyMode.NU;
            dValue = 0;
        }
        public enumPlyMode eMode { get; set; }
        public double dValue { get; set; }
        public void CopyTo(CPlyComp cPlyComp)
        {
            cPlyComp.eMode = eMode;
            cPlyComp.dValue = dValue;
        }
        public string GetCmd()
        {
            // The mode is written by its enum name and the value with three decimals in the
            // current culture, joined by CPubData.sSplitFlag; for mode NU and value 0.5 the
            // argument is NU, the separator, then 0.500.
            return string.Format("STR-CMD(\"MEA-PLY\",\"{0}"+CPubData.sSplitFlag+"{1:F3}\")", eMode, dValue);
        }
        private enum enumPlyComp_Ver
        {
            versionNum_201902 = 1,
        }
        protected CPlyComp(SerializationInfo info, StreamingContext context)
        {
            // A tag other than the one GetObjectData writes leaves mode and value at their type
            // defaults, since this constructor does not run the parameterless one.
            enumPlyComp_Ver version = (enumPlyComp_Ver)info.GetValue("enumPlyComp_Ver", typeof(enumPlyComp_Ver));
            switch (version)
            {
                case enumPlyComp_Ver.versionNum_201902:
                    eMode = (enumPlyMode)info.GetValue("eMode", typeof(enumPlyMode));
                    dValue = (double)info.GetValue("dValue", typeof(double));
                    break;
            }
        }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumPlyComp_Ver", enumPlyComp_Ver.versionNum_201902);
            info.AddValue("eMode", eMode);
            info.AddValue("dValue", dValue);
        }
    }
}
