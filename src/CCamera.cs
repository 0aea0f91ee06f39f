/*
 * Holds the camera settings of one saved view: field size, projection name, position, target
 * point, up vector and a validity flag. It serializes itself as a versioned set of named values.
 * The deserializing constructor restores them only for the one known version tag and otherwise
 * keeps the defaults from the property initializers.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CCamera : ISerializable
    {
        //视野高度
        public double dFieldHeight { get; set; }
        //视野宽度
        public double dFieldWidth { get; set; }
        //相机投影方式
        public string sProjtion { get; set; } = "";
        //相机坐标
        public CPnt cPosition { get; set; } = new CPnt();
        //相机视线
        public CPnt cTarget { get; set; } = new CPnt();
        //相机法向方向向量
        public CVec cUpVector { get; set; } = new CVec();
        //相机设置是否有效
        public bool bValid { get; set; }
        public CCamera()
        {

        }

        /// <summary>
        /// This is the only tag written and the only one read, so a stream carrying any other value
        /// deserializes to a camera with default settings.
        /// </summary>
        public enum enumCamera_Ver : int
        {
            versionNum_201902 = 1,
        }

        protected CCamera(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumCamera_Ver", typeof(enumCamera_Ver));
            if (objVer != null)
            {
                enumCamera_Ver ver;
                if (objVer is enumCamera_Ver)
                {
                    ver = (enumCamera_Ver)objVer;
                    switch (ver)
                    {
                        case enumCamera_Ver.versionNum_201902:
                            {
                                // Values are looked up by key, so the read order here need not
                                // match the write order in GetObjectData. A missing key throws,
                                // which aborts the whole deserialization.
                                this.dFieldHeight = (double)info.GetValue("dFieldHeight", typeof(double));
                                this.dFieldWidth = (double)info.GetValue("dFieldWidth", typeof(double));
                                // The as casts set a property to null instead of throwing when the
                                // stored value is not the expected type, which replaces the
                                // non-null default.
                                this.cPosition = info.GetValue("cPosition", typeof(CPnt)) as CPnt;
                                this.cTarget = info.GetValue("cTarget", typeof(CPnt)) as CPnt;
                                this.cUpVector = info.GetValue("cUpVector", typeof(CVec)) as CVec;
                                this.sProjtion = info.GetValue("sProjtion", typeof(string)) as string;
                                this.bValid = (bool)info.GetValue("bValid", typeof(bool));
                            }
                            break;
                        default:
                            break;

                    }
                }
            }
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCamera_Ver", enumCamera_Ver.versionNum_201902);
            info.AddValue("dFieldHeight", dFieldHeight);
            info.AddValue("dFieldWidth", dFieldWidth);
            info.AddValue("cPosition", cPosition);
            info.AddValue("cTarget", cTarget);
            info.AddValue("cUpVector", cUpVector);
            info.AddValue("sProjtion", sProjtion);
            info.AddValue("bValid", bValid);
        }
    }
}
