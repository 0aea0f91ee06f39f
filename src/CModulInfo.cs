/*
 * Models one module's inspection record: name, description, remark, a workbench path, pass and
 * fail percentages, and a list of CModulData measurements. Each CModulData holds a nominal value,
 * an actual value, their difference, an upper and a lower tolerance, and text fields for the
 * inspector, sender and check time. Assis turns the two values into a deviation and a pass flag.
 * Both classes have Clear or Reset to return to their initial values. Both also have a
 * version-tagged reading constructor paired with a GetObjectData that writes the same keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary> 单个模块测量信息对象 </summary>
    /// 
    [Serializable()]
    public class CModulInfo
    {
        /// <summary>
        /// Tag value written first by GetObjectData. Only this value makes the reading constructor
        /// load the stored fields.
        /// </summary>
        public enum enumCModulInfo_Ver
        {
            versionNum_202109 = 202109
        }

        /// <summary>构造方法</summary>
        /// <param> 无 </param>
        /// <returns></returns>
        /// <retval></retval>
        /// <example>用于初始化该类。</example>
        public CModulInfo()
        {

        }

        /// <summary> 模块或零件名称 </summary>
        public string sPartName { get; set; } = "";
        /// <summary> 模块或零件说明 </summary>
        public string sPartTip { get; set; } = "";
        /// <summary> 备注 </summary>
        public string sPartPS { get; set; } = "";
        /// <summary> 模块或零件工作台</summary>
        public string sTgWsPath { get; set; } = "";
        /// <summary> 合格率百分比 </summary>
        public double dOkPercent { get; set; } = 100;
        /// <summary> 不合格率百分比 </summary>
        public double dNgPercent { get; set; } = 0;
        /// <summary> 合格检测数据清单 </summary>
        public List<CModulData> lResultDataList = new List<CModulData>();

        /// <summary>
        /// Restores the same values the initialisers give: empty strings, 100 percent pass, 0
        /// percent fail. It empties the result list in place rather than creating a new one.
        /// </summary>
        public void Clear()
        {
            sPartName       = "";
            sPartTip        = "";
            sPartPS         = "";
            sTgWsPath       = "";
            dOkPercent      = 100;
            dNgPercent      = 0;
            lResultDataList.Clear();
        }

        #region 序列化函数
        /// <summary>
        /// Reads the tag, then for version 202109 reads every value GetObjectData writes. The
        /// stored list replaces the field's initial empty list. An unknown tag keeps all initial
        /// values.
        /// </summary>
        protected CModulInfo(SerializationInfo info, StreamingContext context)
        {
            object cCheckVer = info.GetValue("enumCModulInfo_Ver", typeof(enumCModulInfo_Ver));
            if (cCheckVer != null)
            {
                switch ((enumCModulInfo_Ver)cCheckVer)
                {
                    case enumCModulInfo_Ver.versionNum_202109:
                        sPartName       = (string)info.GetValue("sPartName", typeof(string));
                        sPartTip        = (string)info.GetValue("sPartTip", typeof(string));
                        sPartPS         = (string)info.GetValue("sPartPS", typeof(string));
                        sTgWsPath       = (string)info.GetValue("sTgWsPath", typeof(string));
                        dOkPercent      = (double)info.GetValue("dOkPercent", typeof(double));
                        dNgPercent      = (double)info.GetValue("dNgPercent", typeof(double));
                        lResultDataList = (List<CModulData>)info.GetValue("lResultDataList", typeof(List<CModulData>));
                        break;


                }
            }
        }
        /// <summary>
        /// The measurement list is written as one value, so its CModulData entries are stored
        /// together with it.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCModulInfo_Ver", enumCModulInfo_Ver.versionNum_202109);
            info.AddValue("sPartName", sPartName);
            info.AddValue("sPartTip", sPartTip);
            info.AddValue("sPartPS", sPartPS);
            info.AddValue("sTgWsPath", sTgWsPath);
            info.AddValue("dOkPercent", dOkPercent);
            info.AddValue("dNgPercent", dNgPercent);
            info.AddValue("lResultDataList", lResultDataList);
        }
        #endregion
    }

    /// <summary>
    /// Holds one measured quantity together with its tolerance band and check details.
    /// </summary>
    [Serializable()]
    public class CModulData
    {
        /// <summary>
        /// Tag value for this class, independent of the CModulInfo tag even though the number is
        /// the same.
        /// </summary>
        public enum enumCModulData_Ver
        {
            versionNum_202109 = 202109
        }

        /// <summary>构造方法</summary>
        /// <param> 无 </param>
        /// <returns></returns>
        /// <retval></retval>
        /// <example>用于初始化该类。</example>
        public CModulData()
        {

        }

        /// <summary> 理论值 </summary>
        public double dSparkNor { get; set; }
        /// <summary> 实测值 </summary>
        public double dSparkAct { get; set; }
        /// <summary> 误差 </summary>
        public double dDev { get; set; }
        /// <summary> 上公差正</summary>
        public double dUpTol { get; set; } = 0.02;
        /// <summary> 下公差负</summary>
        public double dDnTol { get; set; } = -0.02;
        /// <summary> 检查者 </summary>
        public string sInspector { get; set; }        = "";
        /// <summary> 送检者 </summary>
        public string sSender { get; set; }           = "";
        /// <summary> 检查时间</summary>
        public string sCheckTime { get; set; }        = "";
        /// <summary> 测量结果</summary>
        public bool bOk { get; set; }                 = true;

        /// <summary>
        /// Computes the deviation as actual minus nominal. It passes only when dDnTol &lt;=
        /// deviation &lt;= dUpTol, with both ends inclusive because the comparisons are strict.
        /// Example: nominal 5, actual 4.95 gives a deviation of -0.05, which is below -0.02, so bOk
        /// becomes false. If dDnTol is set above dUpTol, no deviation can pass.
        /// </summary>
        public void Assis()
        {
            dDev = dSparkAct - dSparkNor;
            if ( dDev > dUpTol || dDev < dDnTol )
            {
                bOk = false;
                return;
            }
            bOk = true;
        }

        /// <summary>
        /// Resets the values and tolerances to their initial ±0.02 band. bOk is not touched, so it
        /// keeps the result of the last Assis call.
        /// </summary>
        public void Reset()
        {
            dSparkNor       = 0;
            dSparkAct       = 0;
            dDev            = 0;
            dUpTol          = 0.02;
            dDnTol          = -0.02;
            sInspector      = "";
            sSender         = "";
            sCheckTime      = "";
        }

        #region 序列化函数
        /// <summary>
        /// Reads the tag, then for version 202109 the eight stored values. bOk is not among them,
        /// so a read object keeps the initial true until Assis runs.
        /// </summary>
        protected CModulData(SerializationInfo info, StreamingContext context)
        {
            object cCheckVer = info.GetValue("enumCModulData_Ver", typeof(enumCModulData_Ver));
            if (cCheckVer != null)
            {
                switch ((enumCModulData_Ver)cCheckVer)
                {
                    case enumCModulData_Ver.versionNum_202109:
                        dSparkNor   = (double)info.GetValue("dSparkNor", typeof(double));
                        dSparkAct   = (double)info.GetValue("dSparkAct", typeof(double));
                        dDev        = (double)info.GetValue("dDev", typeof(double));
                        dUpTol      = (double)info.GetValue("dUpTol", typeof(double));
                        dDnTol      = (double)info.GetValue("dDnTol", typeof(double));
                        sInspector  = (string)info.GetValue("sInspector", typeof(string));
                        sSender     = (string)info.GetValue("sSender", typeof(string));
                        sCheckTime  = (string)info.GetValue("sCheckTime", typeof(string));
                        break;

                }
            }
        }

        /// <summary>
        /// Writes the same eight keys the reading constructor reads, plus the tag. bOk is not
        /// written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCModulData_Ver", enumCModulData_Ver.versionNum_202109);
            info.AddValue("dSparkNor", dSparkNor);
            info.AddValue("dSparkAct", dSparkAct);
            info.AddValue("dDev", dDev);
            info.AddValue("dUpTol", dUpTol);
            info.AddValue("dDnTol", dDnTol);
            info.AddValue("sInspector", sInspector);
            info.AddValue("sSender", sSender);
            info.AddValue("sCheckTime", sCheckTime);
        }
        #endregion
    }
}
