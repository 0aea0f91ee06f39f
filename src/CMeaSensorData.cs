/*
 * Holds the settings of one measuring sensor: its type, name, scan speed, scan probe pressure and
 * move mode. CopyTo writes all five values into another instance. Serialization goes through
 * ISerializable, and the version tag written first decides which fields the reading constructor
 * takes back.
 */
using CodeData;
using Language_Interface;
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CMeaSensorData : ISerializable
    {
        #region 成员变量属性声明
        public enumSensorType eSensorType { get; set; }

        public string sSensorName { get; set; } = "";

        /// <summary>
        /// A new instance starts with dScanSpeed 1 and eExcuMode Touch, while dScanProbePress and
        /// eSensorType start at their type defaults: 0 and the enum's zero value.
        /// </summary>
        public double dScanSpeed { get; set; } = 1;

        public double dScanProbePress { get; set; }

        public enumPartMoveMode eExcuMode { get; set; } = enumPartMoveMode.Touch;
        #endregion

        #region 构造函数
        public CMeaSensorData()
        {

        } 
        #endregion

        #region 成员函数
        #region public
        /// <summary>
        /// Writes field by field into an existing object instead of returning a new one, so every
        /// holder of that target reference sees the new values.
        /// </summary>
        public void CopyTo(CMeaSensorData cSensorData)
        {
            cSensorData.sSensorName = sSensorName;
            cSensorData.eSensorType = eSensorType;
            cSensorData.dScanProbePress = dScanProbePress;
            cSensorData.dScanSpeed = dScanSpeed;
            cSensorData.eExcuMode = eExcuMode;
        } 
        #endregion
        #endregion


        #region 存储对象
        private enum enumMeaSensorData_Ver
        {
            versionNum_201902 = 1, //版本号2019年02月
        }

        /// <summary>
        /// An unknown tag skips every read, leaving the property initializer defaults.
        /// </summary>
        protected CMeaSensorData(SerializationInfo info, StreamingContext context)
        {
            var val = info.GetValue("enumMeaSensorData_Ver", typeof(enumMeaSensorData_Ver));
            if (val != null)
            {
                if (val is enumMeaSensorData_Ver enumVer)
                {

                    switch (enumVer)
                    {
                        case enumMeaSensorData_Ver.versionNum_201902:
                            {
                                this.sSensorName = (string)info.GetValue("sSensorName", typeof(string));
                                this.eSensorType = (enumSensorType)info.GetValue("eSensorType", typeof(enumSensorType));
                                this.dScanProbePress = (double)info.GetValue("dScanProbePress", typeof(double));
                                this.dScanSpeed = (double)info.GetValue("dScanSpeed", typeof(double));
                                this.eExcuMode = (enumPartMoveMode)info.GetValue("eExcuMode", typeof(enumPartMoveMode));
                                break;
                            }
                        default:
                            break;
                    }

                }

            }

        }

        /// <summary>
        /// The key names written here must match those the constructor above reads.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumMeaSensorData_Ver", enumMeaSensorData_Ver.versionNum_201902);
            info.AddValue("sSensorName", sSensorName);
            info.AddValue("eSensorType", eSensorType);
            info.AddValue("dScanProbePress", dScanProbePress);
            info.AddValue("dScanSpeed", dScanSpeed);
            info.AddValue("eExcuMode", eExcuMode);
        }
        #endregion
    }
}
