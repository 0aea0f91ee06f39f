/*
 * Stores two flags and a material-thickness value and round-trips them through .NET ISerializable
 * with a version tag. GetObjectData writes the tag and then the three values by name. The
 * protected constructor reads the tag and reads the same three names only when the tag matches the
 * listed version. Otherwise dMaterialThick stays at its default of 1 and both flags stay false.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CGraphData : ISerializable
    {
        public bool bChoose { get; set; }
        public bool bDepth { get; set; }
        public double dMaterialThick { get; set; } = 1;

        public CGraphData()
        {

        }

        protected CGraphData(SerializationInfo info, StreamingContext context)
        {
            var objVer = info.GetValue("enumGraphData_Ver", typeof(enumGraphData_Ver));
            if (!(objVer is enumGraphData_Ver)) return;

            switch ((enumGraphData_Ver)objVer)
            {
                case enumGraphData_Ver.versionNum_201902:
                    bChoose = (bool)info.GetValue("bChoose", typeof(bool));
                    bDepth = (bool)info.GetValue("bDepth", typeof(bool));
                    dMaterialThick = (double)info.GetValue("dMaterialThick", typeof(double));
                    break;
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumGraphData_Ver", enumGraphData_Ver.versionNum_201902);
            info.AddValue("bChoose", bChoose);
            info.AddValue("bDepth", bDepth);
            info.AddValue("dMaterialThick", dMaterialThick);
        }

        //!!--7.枚举
        private enum enumGraphData_Ver
        {
            /// <summary>
            /// Written as value 1; every member that may appear in a stream needs a case in the
            /// constructor's switch.
            /// </summary>
            versionNum_201902 = 1,
        }
    }

}
