/*
 * Carries the flags and one number of an implementation settings panel and round-trips them
 * through .NET ISerializable. GetObjectData writes a version tag and then every value under its
 * own name. The protected constructor reads the tag and, for the single listed version, reads the
 * same names back. Both sides must use identical name strings and the same set of values, since
 * SerializationInfo throws when asked for a name the stream lacks.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Inspect_Model
{
    //实施面板数据
    [Serializable]
    public class CImplementData : ISerializable
    {
        /// <summary>
        /// All nine flags start false and dCrossNum starts at 1; these defaults remain when the
        /// stored tag matches no case.
        /// </summary>
        public bool bSafetyPlane { get; set; } = false;
        public bool bSinglePoint { get; set; } = false;
        public bool bAutoMove { get; set; } = false;

        public bool bProbeCompensate { get; set; } = false;
        public bool bCADCompensate { get; set; } = false;
        public bool bUseCOP { get; set; } = false;
        public bool bAxisScan { get; set; } = false;
        public bool bTouchPntDisplay { get; set; } = false;
        public bool bAllDisplay { get; set; } = false;
        public double dCrossNum { get; set; } = 1;

        public CImplementData()
        {

        }

        protected CImplementData(SerializationInfo info, StreamingContext context)
        {
            var objVer = info.GetValue("enumImplementData_Ver", typeof(enumImplementData_Ver));
            if (!(objVer is enumImplementData_Ver)) return;

            switch ((enumImplementData_Ver)objVer)
            {
                case enumImplementData_Ver.versionNum_201902:

                    bSafetyPlane = (bool)info.GetValue("bSafetyPlane", typeof(bool));
                    bSinglePoint = (bool)info.GetValue("bSinglePoint", typeof(bool));
                    bAutoMove = (bool)info.GetValue("bAutoMove", typeof(bool));

                    bProbeCompensate = (bool)info.GetValue("bProbeCompensate", typeof(bool));
                    bCADCompensate = (bool)info.GetValue("bCADCompensate", typeof(bool));
                    bUseCOP = (bool)info.GetValue("bUseCOP", typeof(bool));
                    bAxisScan = (bool)info.GetValue("bAxisScan", typeof(bool));
                    bTouchPntDisplay = (bool)info.GetValue("bTouchPntDisplay", typeof(bool));
                    bAllDisplay = (bool)info.GetValue("bAllDisplay", typeof(bool));

                    dCrossNum = (double)info.GetValue("dCrossNum", typeof(double));
                    break;
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Adding a property means writing it here and reading it in the constructor case under
            // the same name. A value written only here is ignored on load, and a value read only
            // there throws for streams that lack it.
            info.AddValue("enumImplementData_Ver", enumImplementData_Ver.versionNum_201902);
            info.AddValue("bSafetyPlane", bSafetyPlane);
            info.AddValue("bSinglePoint", bSinglePoint);
            info.AddValue("bAutoMove", bAutoMove);

            info.AddValue("bProbeCompensate", bProbeCompensate);
            info.AddValue("bCADCompensate", bCADCompensate);
            info.AddValue("bUseCOP", bUseCOP);
            info.AddValue("bAxisScan", bAxisScan);
            info.AddValue("bTouchPntDisplay", bTouchPntDisplay);
            info.AddValue("bAllDisplay", bAllDisplay);

            info.AddValue("dCrossNum", dCrossNum);
        }

        //!!--7.枚举
        private enum enumImplementData_Ver
        {
            versionNum_201902 = 1,
        }
    }

}
