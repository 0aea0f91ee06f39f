/*
 * Keeps three path-definition settings and saves and restores them through .NET ISerializable.
 * GetObjectData writes a version tag followed by each value under its own name. The protected
 * constructor reads that tag first and then reads the same names back, but only for versions its
 * switch lists. For any other tag value the properties keep their initializer defaults.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Inspect_Model
{
    [Serializable]
    public class CDefinePathData : ISerializable
    {
        public bool bSkipHole { get; set; }
        public double dBorderOffset { get; set; } = 1;
        public double dDensity { get; set; } = 1;

        public CDefinePathData()
        {

        }
        protected CDefinePathData(SerializationInfo info, StreamingContext context)
        {
            // The tag must be read before anything else, because it decides which names the stream
            // is expected to hold.
            var objVer = info.GetValue("enumDefinePathData_Ver", typeof(enumDefinePathData_Ver));
            if (!(objVer is enumDefinePathData_Ver)) return;

            switch ((enumDefinePathData_Ver)objVer)
            {
                case enumDefinePathData_Ver.versionNum_201902:
                    bSkipHole = (bool)info.GetValue("bSkipHole", typeof(bool));
                    dBorderOffset = (double)info.GetValue("dBorderOffset", typeof(double));
                    dDensity = (double)info.GetValue("dDensity", typeof(double));
                    break;
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumDefinePathData_Ver", enumDefinePathData_Ver.versionNum_201902);
            info.AddValue("bSkipHole", bSkipHole);
            info.AddValue("dBorderOffset", dBorderOffset);
            info.AddValue("dDensity", dDensity);
        }

        //!!--7.枚举
        private enum enumDefinePathData_Ver
        {
            versionNum_201902 = 1,
        }
    }

}
