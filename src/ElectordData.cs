/*
 * Stores the settings of an electrode inspection and report run, keeps them in an INI file and
 * turns them into command form. CElectordConfig holds the properties. ReadConfigFile and
 * WriteConfigFile move them to and from the "Envriment" section through CIniFile, which wraps the
 * Win32 GetPrivateProfileString and WritePrivateProfileString calls. GetConfigCmd and
 * GetElectordConfigCmd encode a subset of the settings as key/value commands whose multi-part
 * values are joined with CPubData.sSplitFlag, and SetElectordByCmd decodes one such pair back into
 * the properties. GetSpartFlag grades a deviation against the threshold table, CElectordAnalies
 * persists a single offset in the "Analyze" section, and ExcelConfig is a plain cell-and-value
 * record.
 */
using CodeData;
using CoordSystem;
using Language_Interface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Inspect_Model
{
    /// <summary>
    /// Each property has an inline initializer, but the constructor body runs after the
    /// initializers and assigns many of them again. The constructor's values are therefore the real
    /// defaults of a new instance: dMeaBackDistance starts at 0.5 rather than 1.5, eReportType at
    /// ST_SavePicture rather than ST_CopyPicture, and dNormalT at 0.0 rather than 0.05.
    /// </summary>
    public class CElectordConfig
    {
        //Report   
        public string sCadPath { get; set; } = "c:\\"; //Cad路径
        public bool bOutputPathSameCadPath { get; set; }
        public double dPcsBackDistance { get; set; } = 3.0;   //Pcs点规划回退距离
        public double dMeaBackDistance { get; set; } = 1.5;   //测量逼近点制导回退距离
        public int nGroupNumber { get; set; } = 20; //每组电极打点数目
        
        public int nAutoOutputReport { get; set; } //0:螺栓电极报告 1:快速检具报告
        public enumReportType eReportType { get; set; } = enumReportType.ST_CopyPicture;
        public string sSavePicturePath { get; set; }="c:\\";
        public bool bOutputTilte { get; set; } = true ;
        public List<string> cTitleList { get; set; }=new List<string>();
        public List<string> cContentList { get; set; } = new List<string>();
        public bool bOutputModelNo { get; set; } = true;
        public bool bOutputPcsPoint { get; set; }
        public int nRepAutoArrangeNote { get; set; } = 1; //导出报告时自动调整批注

        public bool bOutputNodeModeDef { get; set; } = true;//输出规范节点矩阵偏差
        public bool bAbsSpart { get; set; } = true;//输出offset距离偏差

        //未操作类
        public string sFixedPcsName { get; set; } = "MCS"; //使用固定的Pcs类型命令 20200522
        public string sPCDmisTipPrdfix { get; set; } = "T1"; //PCDmis中探头的前缀
        public string sDmisFlag { get; set; }="PCDMIS"; //当前检测模型格式

        //Pcs
        public double[] dPcsOffset { get; set; } = new double[3];
        public bool bSelectedProbe { get; set; }// 1:mcs  0:pcsrov
        public bool bFirstAbutment { get; set; }// 1:model  0:Pcs
        public bool bCorrNewBulid { get; set; } = false;

        //电极
        public bool bMaterialThinknessInt { get; set; }
        public double dMaterialThickness { get; set; }

        //报告等级
        public double dNormalT { get; set; } = 0.05;
        /// <summary>
        /// The five thresholds in dTLeve split the deviation axis into six bands, one for each
        /// label in sTLeve, and GetSpartFlag expects the thresholds in ascending order. Both arrays
        /// are indexed at fixed positions (0 to 4 and 0 to 5), so assigning shorter arrays makes
        /// ReadConfigFile, WriteConfigFile and GetSpartFlag throw IndexOutOfRangeException.
        /// </summary>
        public double[] dTLeve{ get; set; }=new double[5];
        public string[] sTLeve { get; set; } = new string[] { "F", "F", "F", "F", "F", "F" };
        public double dUpDev { get; set; } = 0.05;
        public double dDownDev { get; set; } = -0.05;

        public bool bWps { get; set; }

        //安全高度
        public bool bSaftyPosiUsed { get; set; } = false; //开启安全高度
        public double dSaftyPosiX { get; set; } = 0.0;
        public double dSaftyPosiY { get; set; } = 0.0;
        public double dSaftyPosiZ { get; set; } = 0.0;

        //仅一键测量
        public bool bAutomatic { get; set; } = false;
        public string sPlnSol { get; set; } = "";
        public string sPlnSolPath { get; set; } = "";

        /// <summary>
        /// Returns sCadPath when bOutputPathSameCadPath is set and sSavePicturePath otherwise.
        /// Neither folder is checked for existence here.
        /// </summary>
        public string GetReportPath()
        { 
            if ( bOutputPathSameCadPath == true )
            {
                return sCadPath;
            }
            return sSavePicturePath; 
        }

        public List<string> cInspectorList { get; set; }=new List<string>();
        public List<string> cSenderList { get; set; } = new List<string>();

        /// <summary>
        /// These assignments override the property initializers and define the defaults of a new
        /// instance. ReadConfigFile uses its own fallbacks for missing keys, and several of them
        /// differ from these values, so a config file that lacks a key does not give the
        /// constructor default. For example, dPcsBackDistance falls back to 2 and bFirstAbutment to
        /// true.
        /// </summary>
        public CElectordConfig()
        { 
            sCadPath = "G:\\WorkFile\\资源";
            dPcsBackDistance = 3.0;
            dMeaBackDistance = 0.5;
            nGroupNumber = 20;
            eReportType = enumReportType.ST_SavePicture;
            // The application base directory is also the fallback that ReadConfigFile uses for a
            // missing sSavePicturePath key.
            sSavePicturePath = AppDomain.CurrentDomain.BaseDirectory;

            cContentList.Clear();
            cTitleList.Clear();

            bOutputNodeModeDef = true;
            bAbsSpart = true;
            bOutputTilte = true;
            bOutputPcsPoint = true;
            bOutputModelNo = false;
            bOutputPathSameCadPath = false;
            nRepAutoArrangeNote = 1;

            nAutoOutputReport = 0;

            sFixedPcsName = "MCS";
            sPCDmisTipPrdfix = "T1";
            sDmisFlag = "PCDMIS";

            // The point-deviation values start at zero here, although their initializers use 0.05
            // and -0.05.
            dNormalT = 0.0;
            dUpDev = 0.0;
            dDownDev = 0.0;
            bSelectedProbe = false;
            bFirstAbutment = false;

            bCorrNewBulid = false;
            dMaterialThickness = 0.0;

            bSaftyPosiUsed = false;
            dSaftyPosiX = 0.0;
            dSaftyPosiY = 0.0;
            dSaftyPosiZ = 0.0;

            cInspectorList.Clear();
            cSenderList.Clear();

            sPlnSol = "";
        }

         
         //从文件中读取报告配置信息
        public int ReadConfigFile(string sFileFullPath)
        {
            // When the file is missing, the method returns -1 and leaves every property unchanged.
            // Otherwise it reads every key of the "Envriment" section, where a missing key yields
            // the third argument as its fallback, and returns 0.
            if (File.Exists(sFileFullPath) == false)
            {
                return -1;
            }

            CIniFile IniFile = new CIniFile(sFileFullPath);
            string sSectionName = "Envriment";
            string sKey = "sCadPath";
            string sValue;

            sCadPath = IniFile.ReadIniFile(sSectionName, sKey, "C:\\");
            sKey = "dPcsBackDistance";
            dPcsBackDistance = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "2"));
            sKey = "dMeaBackDistance";
            dMeaBackDistance = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "2"));
            sKey = "nGroupNumber";
            nGroupNumber = CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "20"));
            sKey = "eReportType";
            // Enum.Parse accepts either a member name or a numeric string. Any other stored text
            // throws ArgumentException, and the keys after this one are then never read. A missing
            // key falls back to ST_SavePDF, not to the constructor's ST_SavePicture.
            eReportType = (enumReportType)Enum.Parse(typeof(enumReportType), IniFile.ReadIniFile(sSectionName, sKey, enumReportType.ST_SavePDF.ToString()));
            sKey = "sSavePicturePath";
            sSavePicturePath = IniFile.ReadIniFile(sSectionName, sKey, AppDomain.CurrentDomain.BaseDirectory);

            sKey = "bOutputTilte";
            // Booleans are stored as integers, and only text that converts to 1 gives true.
            // WriteConfigFile writes "1" or "0" to match.
            bOutputTilte = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "1"));

            sKey = "bOutputNodeModeDef";
            bOutputNodeModeDef = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "1"));
            sKey = "bAbsSpart";
            bAbsSpart = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "1"));

            sKey = "dNormalT";
            dNormalT = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dTLeve0";
            // The thresholds are read one by one with a fallback of 0. If all five keys are
            // missing they stay at 0.0, and GetSpartFlag then returns "F" for every value because
            // dTLeve[0] equals dTLeve[1].
            dTLeve[0] = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dTLeve1";
            dTLeve[1] = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dTLeve2";
            dTLeve[2] = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dTLeve3";
            dTLeve[3] = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dTLeve4";
            dTLeve[4] = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "sTLeve0";
            sTLeve[0] = IniFile.ReadIniFile(sSectionName, sKey, "F");
            sKey = "sTLeve1";
            sTLeve[1] = IniFile.ReadIniFile(sSectionName, sKey, "F");
            sKey = "sTLeve2";
            sTLeve[2] = IniFile.ReadIniFile(sSectionName, sKey, "F");
            sKey = "sTLeve3";
            sTLeve[3] = IniFile.ReadIniFile(sSectionName, sKey, "F");
            sKey = "sTLeve4";
            sTLeve[4] = IniFile.ReadIniFile(sSectionName, sKey, "F");
            sKey = "sTLeve5";
            sTLeve[5] = IniFile.ReadIniFile(sSectionName, sKey, "F");
            sKey = "dUpDev";
            dUpDev = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dDownDev";
            dDownDev = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));

            sKey = "dMaterialThickness";
            dMaterialThickness = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            int nTempCount = 0;

            // The list is cleared first, so a reload replaces its entries instead of appending to
            // them. The count key decides how many indexed keys (cTitleList0, cTitleList1, ...)
            // are read, and a missing item key yields "0". Example: cTitleListCount 2 with only
            // cTitleList0 present gives two entries, the second being "0".
            cTitleList.Clear();
            sKey = "cTitleListCount";
            nTempCount = CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            for (int i = 0; i < nTempCount; ++i)
            {
                cTitleList.Add(IniFile.ReadIniFile(sSectionName, "cTitleList" + i.ToString(), "0"));
            }

            // cContentList is read with its own count, so its length can differ from cTitleList.
            // GetConfigCmd and GetElectordConfigCmd index cContentList with every title index, so
            // it must be at least as long as cTitleList.
            cContentList.Clear();
            sKey = "cContentListCount";
            nTempCount = CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            for (int i = 0; i < nTempCount; ++i)
            {
                cContentList.Add(IniFile.ReadIniFile(sSectionName, "cContentList" + i.ToString(), "0"));
            }

            sKey = "bOutputModelNo";
            bOutputModelNo = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "1"));

            sKey = "bOutputPcsPoint";
            bOutputPcsPoint = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "1"));

            sKey = "bOutputPathSameCadPath";
            bOutputPathSameCadPath = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));

            sKey = "nRepAutoArrangeNote";
            nRepAutoArrangeNote = CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "1"));

            sKey = "nAutoOutputReport";
            nAutoOutputReport = CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));

            sKey = "sFixedPcsName";
            // String keys fall back to an empty string here, not to the constructor's "MCS", "T1"
            // and "PCDMIS".
            sFixedPcsName = IniFile.ReadIniFile(sSectionName, sKey, "");

            sKey = "sPCDmisTipPrdfix";
            sPCDmisTipPrdfix = IniFile.ReadIniFile(sSectionName, sKey, "");
            sKey = "sDmisFlag";
            sDmisFlag = IniFile.ReadIniFile(sSectionName, sKey, "");
            
            
            sKey = "bSelectedProbe";
            bSelectedProbe = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "bFirstAbutment";
            // bFirstAbutment and bCorrNewBulid fall back to true when their keys are missing,
            // while the constructor sets both to false.
            bFirstAbutment = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "1"));

            sKey = "bCorrNewBulid";
            bCorrNewBulid = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "1"));

            sKey = "bMaterialThinknessInt";
            bMaterialThinknessInt = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));

            sKey = "bWps";
            bWps = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));

            sKey = "bSaftyPosiUsed";
            bSaftyPosiUsed = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dSaftyPosiX";
            dSaftyPosiX = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dSaftyPosiY";
            dSaftyPosiY = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            sKey = "dSaftyPosiZ";
            dSaftyPosiZ = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "0"));


            sKey = "bAutomatic";
            bAutomatic = 1 == CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));

            // Inspector and sender lists are capped at 10 reads, and empty or missing entries are
            // skipped rather than stored as blanks. Example: a count of 12 with cInspectorList3
            // empty reads indexes 0 to 9 and keeps nine names, in their original order.
            cInspectorList.Clear();
            sKey = "cInspectorListCount";
            nTempCount = CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            if (nTempCount >= 10) { nTempCount = 10; }
            for (int i = 0; i < nTempCount; ++i)
            {
                sValue = IniFile.ReadIniFile(sSectionName, "cInspectorList" + i.ToString(), "");
                if (sValue.Length > 0)
                {
                    cInspectorList.Add(sValue);
                }
            }

            cSenderList.Clear();
            sKey = "cSenderListCount";
            nTempCount = CPubData.ToInt(IniFile.ReadIniFile(sSectionName, sKey, "0"));
            if (nTempCount >= 10) { nTempCount = 10; }
            for (int i = 0; i < nTempCount; ++i)
            {
                sValue = IniFile.ReadIniFile(sSectionName, "cSenderList" + i.ToString(), "");
                if (sValue.Length > 0)
                {
                    cSenderList.Add(sValue);
                }
            }

            sKey = "sPlnSol";
            sPlnSol = IniFile.ReadIniFile(sSectionName, sKey, "");

            sKey = "sPlnSolPath";
            sPlnSolPath = IniFile.ReadIniFile(sSectionName, sKey, "");
            return 0;
        }

        /// <summary>
        /// This method checks only whether the "Output" section holds a non-empty "Invalid" key. It
        /// returns -1 when the file is missing or the key is empty or absent, and 0 otherwise, and
        /// loads nothing into this object.
        /// </summary>
        public int ReadMouldFile(string sFileFullPath)
        {
            if (File.Exists(sFileFullPath) == false)
            {
                return -1;
            } 

            CIniFile IniFile = new CIniFile(sFileFullPath);
            string sSectionName = "Output";
            string sKey = "Invalid";
            string sTemp = IniFile.ReadIniFile(sSectionName, sKey, "");
            if ( sTemp == "" || sTemp == null )
            {
                return -1;
            }


            return 0;
        }

        //写配置信息到文件
        public int WriteConfigFile(string sFileFullPath)
        {
            // Every persisted property is written to "Envriment" one key at a time.
            // WritePrivateProfileString creates the file and section when needed, updates existing
            // keys in place and leaves other keys as they are. The method returns 0 in every case,
            // because CIniFile.WriteIniFile discards the API result.
            CIniFile IniFile = new CIniFile(sFileFullPath);
            string sSectionName = "Envriment";
            string sKey = "sCadPath";

            IniFile.WriteIniFile(sSectionName, sKey, sCadPath);
            sKey = "dPcsBackDistance";
            IniFile.WriteIniFile(sSectionName, sKey, dPcsBackDistance.ToString());
            sKey = "dMeaBackDistance";
            IniFile.WriteIniFile(sSectionName, sKey, dMeaBackDistance.ToString());
            sKey = "nGroupNumber";
            IniFile.WriteIniFile(sSectionName, sKey, nGroupNumber.ToString());
            sKey = "eReportType";
            IniFile.WriteIniFile(sSectionName, sKey, eReportType.ToString());
            sKey = "sSavePicturePath";
            IniFile.WriteIniFile(sSectionName, sKey, sSavePicturePath);

            sKey = "bOutputTilte";
            // Booleans are written as "1" or "0" so that ReadConfigFile's 1 == ToInt comparison
            // restores them.
            IniFile.WriteIniFile(sSectionName, sKey, (bOutputTilte == true ? "1" : "0") );

            sKey = "bOutputNodeModeDef";
            IniFile.WriteIniFile(sSectionName, sKey, (bOutputNodeModeDef == true ? "1" : "0"));
            sKey = "bAbsSpart";
            IniFile.WriteIniFile(sSectionName, sKey, (bAbsSpart == true ? "1" : "0"));

            sKey = "dNormalT";
            IniFile.WriteIniFile(sSectionName, sKey, dNormalT.ToString());
            sKey = "sTLeve0";
            IniFile.WriteIniFile(sSectionName, sKey, sTLeve[0]);
            sKey = "dTLeve0";
            IniFile.WriteIniFile(sSectionName, sKey, dTLeve[0].ToString());
            sKey = "sTLeve1";
            IniFile.WriteIniFile(sSectionName, sKey, sTLeve[1]);
            sKey = "dTLeve1";
            IniFile.WriteIniFile(sSectionName, sKey, dTLeve[1].ToString());
            sKey = "sTLeve2";
            IniFile.WriteIniFile(sSectionName, sKey, sTLeve[2]);
            sKey = "dTLeve2";
            IniFile.WriteIniFile(sSectionName, sKey, dTLeve[2].ToString());
            sKey = "sTLeve3";
            IniFile.WriteIniFile(sSectionName, sKey, sTLeve[3]);
            sKey = "dTLeve3";
            IniFile.WriteIniFile(sSectionName, sKey, dTLeve[3].ToString());
            sKey = "sTLeve4";
            IniFile.WriteIniFile(sSectionName, sKey, sTLeve[4]);
            sKey = "dTLeve4";
            IniFile.WriteIniFile(sSectionName, sKey, dTLeve[4].ToString());
            sKey = "sTLeve5";
            IniFile.WriteIniFile(sSectionName, sKey, sTLeve[5]);
            sKey = "dUpDev";
            IniFile.WriteIniFile(sSectionName, sKey, dUpDev.ToString());
            sKey = "dDownDev";
            IniFile.WriteIniFile(sSectionName, sKey, dDownDev.ToString());

            sKey = "dMaterialThickness";
            IniFile.WriteIniFile(sSectionName, sKey, dMaterialThickness.ToString());
            int nTempCount = 0;

            // The count is written before the items, and item keys left over from a longer earlier
            // list are not deleted. Reading therefore depends on the count. Example: if the list
            // shrinks from 3 entries to 1, cTitleList1 and cTitleList2 stay in the file, but a
            // count of 1 makes ReadConfigFile read only cTitleList0.
            nTempCount = cTitleList.Count;
            sKey = "cTitleListCount";
            IniFile.WriteIniFile(sSectionName, sKey, nTempCount.ToString());
            for (int i = 0; i < nTempCount; ++i)
            {
                IniFile.WriteIniFile(sSectionName, "cTitleList" + i.ToString(), cTitleList[i]);
            }

            nTempCount = cContentList.Count;
            sKey = "cContentListCount";
            IniFile.WriteIniFile(sSectionName, sKey, nTempCount.ToString());
            for (int i = 0; i < nTempCount; ++i)
            {
                IniFile.WriteIniFile(sSectionName, "cContentList" + i.ToString(), cContentList[i]);
            }

            sKey = "bOutputModelNo";
            IniFile.WriteIniFile(sSectionName, sKey, (bOutputModelNo == true ? "1" : "0"));

            sKey = "bOutputPcsPoint";
            IniFile.WriteIniFile(sSectionName, sKey, (bOutputPcsPoint == true ? "1" : "0"));

            sKey = "bOutputPathSameCadPath";
            IniFile.WriteIniFile(sSectionName, sKey, (bOutputPathSameCadPath == true ? "1" : "0"));

            sKey = "nRepAutoArrangeNote";
            IniFile.WriteIniFile(sSectionName, sKey, nRepAutoArrangeNote.ToString());

            sKey = "nAutoOutputReport";
            IniFile.WriteIniFile(sSectionName, sKey, nAutoOutputReport.ToString());

            sKey = "sFixedPcsName";
            IniFile.WriteIniFile(sSectionName, sKey, sFixedPcsName);

            sKey = "sPCDmisTipPrdfix";
            IniFile.WriteIniFile(sSectionName, sKey, sPCDmisTipPrdfix);
            sKey = "sDmisFlag";
            IniFile.WriteIniFile(sSectionName, sKey, sDmisFlag);


            sKey = "bSelectedProbe";
            IniFile.WriteIniFile(sSectionName, sKey, (bSelectedProbe == true ? "1" : "0"));
            sKey = "bFirstAbutment";
            IniFile.WriteIniFile(sSectionName, sKey, (bFirstAbutment == true ? "1" : "0"));

            sKey = "bCorrNewBulid";
            IniFile.WriteIniFile(sSectionName, sKey, (bCorrNewBulid == true ? "1" : "0"));

            sKey = "bMaterialThinknessInt";
            IniFile.WriteIniFile(sSectionName, sKey, (bMaterialThinknessInt == true ? "1" : "0"));

            sKey = "bWps";
            IniFile.WriteIniFile(sSectionName, sKey, (bWps == true ? "1" : "0"));


            sKey = "bSaftyPosiUsed";
            IniFile.WriteIniFile(sSectionName, sKey, (bSaftyPosiUsed == true ? "1" : "0"));
            sKey = "dSaftyPosiX";
            IniFile.WriteIniFile(sSectionName, sKey, (dSaftyPosiX.ToString()));
            sKey = "dSaftyPosiY";
            IniFile.WriteIniFile(sSectionName, sKey, (dSaftyPosiY.ToString()));
            sKey = "dSaftyPosiZ";
            IniFile.WriteIniFile(sSectionName, sKey, (dSaftyPosiZ.ToString()));


            sKey = "bAutomatic";
            IniFile.WriteIniFile(sSectionName, sKey, (bAutomatic == true ? "1" : "0"));

            // The same cap of 10 as in ReadConfigFile applies here. With 12 inspectors, only the
            // first ten are saved and the count written is 10.
            nTempCount = cInspectorList.Count;
            if (nTempCount >= 10) { nTempCount = 10; }
            sKey = "cInspectorListCount";
            IniFile.WriteIniFile(sSectionName, sKey, nTempCount.ToString());
            for (int i = 0; i < nTempCount; ++i)
            {
                IniFile.WriteIniFile(sSectionName, "cInspectorList" + i.ToString(), cInspectorList[i]);
            }

            nTempCount = cSenderList.Count;
            if (nTempCount >= 10) { nTempCount = 10; }
            sKey = "cSenderListCount";
            IniFile.WriteIniFile(sSectionName, sKey, nTempCount.ToString());
            for (int i = 0; i < nTempCount; ++i)
            {
                IniFile.WriteIniFile(sSectionName, "cSenderList" + i.ToString(), cSenderList[i]);
            }

            sKey = "sPlnSol";
            IniFile.WriteIniFile(sSectionName, sKey, sPlnSol);

            sKey = "sPlnSolPath";
            IniFile.WriteIniFile(sSectionName, sKey, sPlnSolPath);
            return 0;
        }

        /// <summary>
        /// Writes a fixed template into the "Output" section. "Invalid" is set to "true", which
        /// makes ReadMouldFile return 0, and each named report field is mapped to a bracketed list
        /// of integers written as text. The template does not depend on any property of this
        /// object, and the method returns true in every case.
        /// </summary>
        public bool SaveMouldFile(string sFileFullPath)
        {
            CIniFile IniFile = new CIniFile(sFileFullPath);
            string sSectionName = "Output";

            IniFile.WriteIniFile(sSectionName, "Invalid", "true");
            IniFile.WriteIniFile(sSectionName, "dXYMax_Min", "[2,3]");
            IniFile.WriteIniFile(sSectionName, "dZMax_Min", "[3,3]");

            IniFile.WriteIniFile(sSectionName, "sMachineNoTitle", "[4,2]");
            IniFile.WriteIniFile(sSectionName, "sCheckManNameTitle", "[5,2]");
            IniFile.WriteIniFile(sSectionName, "sMachineNo", "[4,3]");
            IniFile.WriteIniFile(sSectionName, "sCheckManName", "[5,3]");
            IniFile.WriteIniFile(sSectionName, "sCheckDate", "[6,3]");
            IniFile.WriteIniFile(sSectionName, "sCheckTime", "[7,3]");
            IniFile.WriteIniFile(sSectionName, "dOffsetX", "[8,3]");
            IniFile.WriteIniFile(sSectionName, "dOffsetY", "[9,3]");
            IniFile.WriteIniFile(sSectionName, "dOffsetZ", "[10,3]");
            IniFile.WriteIniFile(sSectionName, "dOffsetC", "[11,3]");
            IniFile.WriteIniFile(sSectionName, "dFlatness", "[12,3]");

            IniFile.WriteIniFile(sSectionName, "dXYMaxDev", "[13,3]");
            IniFile.WriteIniFile(sSectionName, "dXYMinDev", "[14,3]");
            IniFile.WriteIniFile(sSectionName, "dXYAvgDev", "[15,3]");
            IniFile.WriteIniFile(sSectionName, "dZMaxDev", "[16,3]");
            IniFile.WriteIniFile(sSectionName, "dZMinDev", "[17,3]");
            IniFile.WriteIniFile(sSectionName, "dZAvgDev", "[18,3]");

            IniFile.WriteIniFile(sSectionName, "nOKNum", "[23,3]");
            IniFile.WriteIniFile(sSectionName, "nNGNum", "[24,3]");

            IniFile.WriteIniFile(sSectionName, "dNormalSpaceValue", "[2,11]");

            IniFile.WriteIniFile(sSectionName, "sModelNoElectorrdNo", "[2,4]");
            IniFile.WriteIniFile(sSectionName, "sElectordNo", "[2,13]");
            IniFile.WriteIniFile(sSectionName, "dZ1", "[19,3]");
            IniFile.WriteIniFile(sSectionName, "dZ2", "[20,3]");
            IniFile.WriteIniFile(sSectionName, "dZ3", "[21,3]");
            IniFile.WriteIniFile(sSectionName, "dZ4", "[22,3]");
            IniFile.WriteIniFile(sSectionName, "cImageRange", "[4,4,31,14]");

            return true;
        }

        /// <summary>
        /// Builds one eREPORTTABLECONFIG command per setting. Multi-value settings are joined with
        /// CPubData.sSplitFlag in the order that SetElectordByCmd splits them back.
        /// </summary>
        public int GetConfigCmd(ref CCmdSingleList cmds)
        {
            // A null list is replaced with a new one; otherwise the commands are appended after
            // its existing entries. A fresh cTempCmds list is created before each command, so
            // building the next command never alters a list already handed to an earlier
            // CCmdSingleData.
            if (cmds == null) { cmds = new CCmdSingleList(); }
            List<string> cTempCmds = new List<string>();
            string sCmdKey = "ELECTROD-SCADPATH";
            string sValue = sCadPath;
            cTempCmds.Add( sCmdKey );
            cTempCmds.Add( sValue );
            cmds.Add(new CCmdSingleData(CodeData.eMsKey.eREPORTTABLECONFIG, cTempCmds));

            cTempCmds = new List<string>();
            sCmdKey = "ELECTROD-MEAPARA";
            // The three parts are joined in the order that SetElectordByCmd reads them back: back
            // distance, approach back distance, group size. SetElectordByCmd accepts the value
            // only when splitting gives exactly three parts, so a number that formats with the
            // split flag inside it would be rejected on the receiving side.
            sValue = string.Format("{0}{1}{2}{3}{4}",dPcsBackDistance,CPubData.sSplitFlag,
                                    dMeaBackDistance,CPubData.sSplitFlag,
                                    nGroupNumber);
            cTempCmds.Add(sCmdKey);
            cTempCmds.Add(sValue);
            cmds.Add(new CCmdSingleData(CodeData.eMsKey.eREPORTTABLECONFIG, cTempCmds));

            cTempCmds = new List<string>();
            sCmdKey = "ELECTROD-POINTDEV";
            sValue = string.Format("{0}{1}{2}{3}{4}", dNormalT, CPubData.sSplitFlag,
                                    dUpDev, CPubData.sSplitFlag,
                                    dDownDev);
            cTempCmds.Add(sCmdKey);
            cTempCmds.Add(sValue);
            cmds.Add(new CCmdSingleData(CodeData.eMsKey.eREPORTTABLECONFIG, cTempCmds));

            cTempCmds = new List<string>();
            sCmdKey = "ELECTROD-REPORTPATH";
            sValue = sSavePicturePath;
            cTempCmds.Add(sCmdKey);
            cTempCmds.Add(sValue);
            cmds.Add(new CCmdSingleData(CodeData.eMsKey.eREPORTTABLECONFIG, cTempCmds));

            // One REPORTTITLE command is built per title, pairing cTitleList[i] with
            // cContentList[i]. If cContentList is shorter, this throws
            // ArgumentOutOfRangeException, and content entries beyond the title count are not
            // sent.
            for (int i = 0; i < cTitleList.Count; ++i )
            {
                cTempCmds = new List<string>();
                sCmdKey = "ELECTROD-REPORTTITLE";
                sValue = string.Format("{0}{1}{2}", cTitleList[i], CPubData.sSplitFlag,
                                        cContentList[i]);
                cTempCmds.Add(sCmdKey);
                cTempCmds.Add(sValue);
                cmds.Add(new CCmdSingleData(CodeData.eMsKey.eREPORTTABLECONFIG, cTempCmds));
            }

            cTempCmds = new List<string>();
            sCmdKey = "ELECTROD-REPORTOUTPUT";
            // eReportType is sent as its integer value. SetElectordByCmd restores it with
            // Enum.Parse, which accepts numeric text, so the round trip holds as long as the enum
            // members keep their numbers. The three flags follow as "1" or "0".
            sValue = string.Format("{0}{1}{2}{3}{4}{5}{6}", (int)eReportType, CPubData.sSplitFlag,
                                    (bOutputTilte == true ? "1" : "0"), CPubData.sSplitFlag,
                                   (bOutputModelNo == true ? "1" : "0"), CPubData.sSplitFlag,
                                   (bOutputPcsPoint == true ? "1" : "0"));
            cTempCmds.Add(sCmdKey);
            cTempCmds.Add(sValue);
            cmds.Add(new CCmdSingleData(CodeData.eMsKey.eREPORTTABLECONFIG, cTempCmds));

            cTempCmds = new List<string>();
            sCmdKey = "ELECTROD-FIXEDPCSNAME";
            sValue = string.Format("{0}", sFixedPcsName );
            cTempCmds.Add(sCmdKey);
            cTempCmds.Add(sValue);
            cmds.Add(new CCmdSingleData(CodeData.eMsKey.eREPORTTABLECONFIG, cTempCmds));
            
            return 0;
        }

        /// <summary>
        /// Encodes the same seven keys as GetConfigCmd, in the same order, as text lines of the
        /// form STR-CMD("KEY","VALUE"), and appends them to CmdList. A null CmdList is replaced
        /// with a new list first. Each value is placed between the quotes exactly as formatted.
        /// </summary>
        public int GetElectordConfigCmd(ref List<string> CmdList)
        {
            if( CmdList == null )
            {
                CmdList = new List<string>();
            }
            string sCmd="";
            StringBuilder strSb = new StringBuilder();
            string strValue = sCadPath;
            strSb.Append( strValue );
            // Example: an sCadPath of abc produces the line STR-CMD("ELECTROD-SCADPATH","abc").
            sCmd = string.Format("STR-CMD(\"ELECTROD-SCADPATH\",\"{0}\")", strSb.ToString() );
            CmdList.Add(sCmd);

            strSb.Clear();
            strSb.AppendFormat("{0}{1}{2}{3}{4}", dPcsBackDistance, CPubData.sSplitFlag,
                        dMeaBackDistance, CPubData.sSplitFlag,
                        nGroupNumber);
            sCmd = string.Format("STR-CMD(\"ELECTROD-MEAPARA\",\"{0}\")", strSb.ToString());
            CmdList.Add(sCmd);

            strSb.Clear();
            strSb.AppendFormat("{0}{1}{2}{3}{4}", dNormalT, CPubData.sSplitFlag,
                                    dUpDev, CPubData.sSplitFlag,
                                    dDownDev);
            sCmd = string.Format("STR-CMD(\"ELECTROD-POINTDEV\",\"{0}\")", strSb.ToString());
            CmdList.Add(sCmd);

            strSb.Clear();
            strSb.AppendFormat("{0}", sSavePicturePath);
            sCmd = string.Format("STR-CMD(\"ELECTROD-REPORTPATH\",\"{0}\")", strSb.ToString());
            CmdList.Add(sCmd);

            strSb.Clear();
            // strSb is cleared at the top of each pass, so every title line holds exactly one
            // title/content pair. The same rule as in GetConfigCmd applies: cContentList must be
            // at least as long as cTitleList.
            for (int i = 0; i < cTitleList.Count; ++i)
            {
                strSb.Clear();
                strSb.AppendFormat("{0}{1}{2}", cTitleList[i], CPubData.sSplitFlag,
                                        cContentList[i]);
                sCmd = string.Format("STR-CMD(\"ELECTROD-REPORTTITLE\",\"{0}\")", strSb.ToString());
                CmdList.Add(sCmd);
            }

            strSb.Clear();
            strSb.AppendFormat("{0}{1}{2}{3}{4}{5}{6}", (int)eReportType, CPubData.sSplitFlag,
                        (bOutputTilte == true ? "1" : "0"), CPubData.sSplitFlag,
                       (bOutputModelNo == true ? "1" : "0"), CPubData.sSplitFlag,
                       (bOutputPcsPoint == true ? "1" : "0"));
            sCmd = string.Format("STR-CMD(\"ELECTROD-REPORTOUTPUT\",\"{0}\")", strSb.ToString());
            CmdList.Add(sCmd);

            strSb.Clear();
            strSb.AppendFormat("{0}", sFixedPcsName);
            sCmd = string.Format("STR-CMD(\"ELECTROD-FIXEDPCSNAME\",\"{0}\")", strSb.ToString());
            CmdList.Add(sCmd);

            strSb.Clear();
            return 0;
        }

        /// <summary>
        /// Applies one key/value pair in the format produced by GetConfigCmd or
        /// GetElectordConfigCmd. An unknown key, or a value that splits into the wrong number of
        /// parts, is ignored and changes nothing. The method returns 0 in all cases, so a caller
        /// cannot tell that a command was dropped.
        /// </summary>
        public int SetElectordByCmd(string sKey, string sValue )
        {
            List<string> cTempValues=null;
            if (sKey == "ELECTROD-SCADPATH")
            {
                sCadPath = sValue;
            }
            else if (sKey == "ELECTROD-MEAPARA")
            {
                cTempValues = null;
                // SplintStr fills cTempValues through the ref argument. The null and exact-count
                // checks keep indexes 0 to 2 within range.
                CPubData.SplintStr(sValue, CPubData.sSplitFlag, ref cTempValues);
                if (cTempValues != null && cTempValues.Count == 3)
                {
                    dPcsBackDistance = CPubData.ToDouble(cTempValues[0]);
                    dMeaBackDistance = CPubData.ToDouble(cTempValues[1]);
                    nGroupNumber = CPubData.ToInt(cTempValues[2]);
                }
            }
            else if (sKey == "ELECTROD-POINTDEV")
            {
                cTempValues = null;
                CPubData.SplintStr(sValue, CPubData.sSplitFlag, ref cTempValues);
                if (cTempValues != null && cTempValues.Count == 3)
                {
                    dNormalT = CPubData.ToDouble(cTempValues[0]);
                    dUpDev = CPubData.ToDouble(cTempValues[1]);
                    dDownDev = CPubData.ToDouble(cTempValues[2]);
                }
            }
            else if (sKey == "ELECTROD-REPORTPATH")
            {
                sSavePicturePath = sValue;
            }
            else if (sKey == "ELECTROD-REPORTTITLE")
            {
                // Titles are appended, not replaced. Replaying a full command set twice therefore
                // doubles both lists, so clear cTitleList and cContentList before replaying.
                cTempValues = null;
                CPubData.SplintStr(sValue, CPubData.sSplitFlag, ref cTempValues);
                if (cTempValues != null && cTempValues.Count == 2)
                {
                    cTitleList.Add(cTempValues[0]);
                    cContentList.Add(cTempValues[1]);
                }
            }
            else if (sKey == "ELECTROD-REPORTOUTPUT")
            {
                cTempValues = null;
                CPubData.SplintStr(sValue, CPubData.sSplitFlag, ref cTempValues);
                if (cTempValues != null && cTempValues.Count == 4)
                {
                    // Enum.Parse accepts the numeric text that GetConfigCmd sends and throws
                    // ArgumentException on text that is neither a number nor a member name. Each
                    // flag is true only for the exact string "1".
                    eReportType = (enumReportType)Enum.Parse(typeof(enumReportType), cTempValues[0]);
                    bOutputTilte = (cTempValues[1] == "1");
                    bOutputModelNo = (cTempValues[2] == "1");
                    bOutputPcsPoint = (cTempValues[3] == "1");
                }
            }
            else if (sKey == "ELECTROD-FIXEDPCSNAME")
            {
                sFixedPcsName = sValue;
            }

            return 0;
        }
         
        /// <summary>
        /// Maps a deviation dF to a grade label using the five ascending thresholds in dTLeve and
        /// the six labels in sTLeve. Example with dTLeve = {0.01, 0.02, 0.03, 0.04, 0.05}: dF 0.005
        /// gives sTLeve[0], dF 0.025 gives sTLeve[2], dF 0.06 gives sTLeve[5].
        /// </summary>
        public string GetSpartFlag(double dF)
        {
            string sResult = "F";

            // When the first two thresholds are equal within dMicroZero, grading is switched off
            // and "F" is returned for any dF. With the all-zero thresholds of a new instance,
            // every call returns "F".
            if (Math.Abs(dTLeve[0] - dTLeve[1]) < CPubData.dMicroZero)
            {
                return sResult;
            }
            
            // Each stage that follows checks one band. If dF lies inside it, that band's label is
            // returned; otherwise sResult moves to the next label. Before a band is checked, equal
            // bounding thresholds mean the band is empty, and the label already held in sResult is
            // returned.
            if( dF < dTLeve[0] )
            {
                return sTLeve[0];
            }
            else
            {
                sResult = sTLeve[1];
            }

            if ( Math.Abs(dTLeve[0] - dTLeve[1] ) < CPubData.dMicroZero )
            {
                return sResult;
            }

            if ( dF >= dTLeve[0]  &&  dF < dTLeve[1] )
            {
                return sTLeve[1];
            }
            else
            {
                sResult = sTLeve[2];
            }

            // Example with dTLeve = {0.01, 0.02, 0.02, 0.04, 0.05}: dF 0.045 is not below 0.01 and
            // not in [0.01, 0.02). sResult is then sTLeve[2], and because dTLeve[1] equals
            // dTLeve[2], sTLeve[2] is returned here without checking the higher bands.
            if (Math.Abs(dTLeve[1] - dTLeve[2]) < CPubData.dMicroZero)
            {
                return sResult;
            }
            if (dF >= dTLeve[1] && dF < dTLeve[2])
            {
                return sTLeve[2];
            }
            else
            {
                sResult = sTLeve[3];
            }

            if (Math.Abs(dTLeve[2] - dTLeve[3]) < CPubData.dMicroZero)
            {
                return sResult;
            }
            if (dF >= dTLeve[2] && dF < dTLeve[3])
            {
                return sTLeve[3];
            }
            else
            {
                sResult = sTLeve[4];
            }

            if (Math.Abs(dTLeve[3] - dTLeve[4]) < CPubData.dMicroZero)
            {
                return sResult;
            }
            // Values below dTLeve[3] have returned above. Values at or above dTLeve[4] get the
            // sixth label, sTLeve[5].
            if (dF >= dTLeve[3] && dF < dTLeve[4])
            {
                return sTLeve[4];
            }
            else if (dF >= dTLeve[4])
            {
                sResult = sTLeve[5];
            }

            return sResult;
         }

    }

    /// <summary>
    /// Holds only the file path. Every read and write goes straight to the Win32 profile-string
    /// functions, so this object caches no values between calls.
    /// </summary>
    public class CIniFile
    {
        [DllImport("kernel32")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        private string sFileFullPath = "";

        /// <summary>
        /// The path is passed to the API unchanged. If it has no directory part, Windows looks for
        /// the file in the Windows directory.
        /// </summary>
        public CIniFile(string sfileFullPath)
        {
            sFileFullPath = sfileFullPath;
        }

        /// <summary>
        /// Returns 0 whatever the API reports. Passing a null sValue to WritePrivateProfileString
        /// deletes the key, so a null string property makes WriteConfigFile remove its key from the
        /// file.
        /// </summary>
        public int WriteIniFile(string sSectionName, string sKey, string sValue)
        {
            WritePrivateProfileString(sSectionName, sKey, sValue, sFileFullPath);
            return 0;
        }

        /// <summary>
        /// Returns the stored text, or sDefaultValue when the section or key is missing. The result
        /// is never null, because StringBuilder.ToString always returns a string, so callers can
        /// test Length directly.
        /// </summary>
        public string ReadIniFile(string sSectionName, string sKey, string sDefaultValue)
        {
            // Values longer than 499 characters are truncated by GetPrivateProfileString to fit
            // this buffer.
            StringBuilder temp = new StringBuilder(500);
            GetPrivateProfileString(sSectionName, sKey, sDefaultValue, temp, 500, sFileFullPath);
            return temp.ToString();
        }
    }

    /// <summary>
    /// Holds point-naming and guidance-calculation parameters. Of these, only
    /// dDefaultSaftyPlaneOffset is persisted, in the "Analyze" section; the others keep their
    /// initializer values unless the caller sets them.
    /// </summary>
    public class CElectordAnalies
    {
        public List<string> m_sSuffix { get; set; } = new List<string>(); // 输出特征点规划检测代码 Pcs T1
        public List<int> m_nSufType { get; set; } = new List<int>();
        //                        m_nSufType[i]=0,表示后缀是P点名
        //                        1,2,3---刀具本体切削点
        //                              4---标定探头
        //                              5---刀柄              
        //                              6---过渡探头 
        //                              -1---未知
        public string sPcsPerfix { get; set; } = "P";   // 名义Pcs点
        public string sMeaPerfix { get; set; } = "Mea"; // 实测距离误差点名
        public int nTablePointNum { get; set; } = 2;

        //具体点量测的制导点计算操作参数
        public double dDefaultSaftyPlaneOffset { get; set; } = 10;//基本平面对数据内缩时，构建上下平面，最高点与最低点的偏置，免得刚好的临界值参数

        public double dFirstPcsPntSearchDistance { get; set; } = 15; //一个阵列选最近一个点时的半径范围，半径超出这个范围才创建 20200803
       
         
        public CElectordAnalies()
        {

        }

        /// <summary>
        /// When the file is missing, the method returns -1 and keeps the current offset. A missing
        /// key yields 10, the same as the initializer.
        /// </summary>
        public int ReadConfigFile(string sFileFullPath)
        {
            if (File.Exists(sFileFullPath) == false)
            {
                return -1;
            }
            CIniFile IniFile = new CIniFile(sFileFullPath);
            string sSectionName = "Analyze";
            string sKey = "dDefaultSaftyPlaneOffset";
            dDefaultSaftyPlaneOffset = CPubData.ToDouble(IniFile.ReadIniFile(sSectionName, sKey, "10"));
            return 0;
        }

        /// <summary>
        /// Only the offset is written. Because the section name differs from CElectordConfig's
        /// "Envriment", both classes can write to the same file without overwriting each other's
        /// keys.
        /// </summary>
        public int WriteConfigFile(string sFileFullPath)
        {
            CIniFile IniFile = new CIniFile(sFileFullPath);
            string sSectionName = "Analyze";
            string sKey = "dDefaultSaftyPlaneOffset";
            IniFile.WriteIniFile(sSectionName, sKey, dDefaultSaftyPlaneOffset.ToString());
            return 0;
        }
    }

    /// <summary>
    /// Pairs a row and cell index with a value and an output switch. bOutput starts as true and
    /// oValue as an empty string, so a new entry is enabled and holds a non-null value.
    /// </summary>
    public class ExcelConfig
    {
        public int nRow { get; set; }
        public int nCell { get; set; }
        public bool bOutput { get; set; } = true ;
        public object oValue { get; set; } = "";
    }
}
