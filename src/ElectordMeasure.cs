/*
 * Holds one part's measurement settings, five color slots and two point lists. It can copy them
 * into another instance and store the whole object as a binary .tgdata file. SaveAnalyseData and
 * OpenAnalyseData use a file inside the model's TGW folder, named from the model name and from the
 * model number split at its last dot. SaveSol and ReadSol use a file named from the part name
 * without its extension, directly in the project folder. Saving serializes this instance through
 * GetObjectData with a version key. Loading deserializes with a CDataBinder attached and hands the
 * new object back through a ref parameter, leaving the calling instance unchanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Inspect_Model
{
    [Serializable]
    public class ElectordMeasure:ISerializable
    {
        #region 枚举定义
        /// <summary>
        /// Unlike the style classes, this version value is 201902. It is written under
        /// "enumElectordMeasure_Ver" and must match a case in the deserialization constructor for a
        /// file to load.
        /// </summary>
        public enum enumElectordMeasure_Ver : int
        {
            versionNum_201902 = 201902,
        }
        #endregion
        #region 变量
        /// <summary>
        /// 零件名称
        /// </summary>
        public string sWorkpieceName { get; set; } = "";

        /// <summary>
        /// 零件号
        /// </summary>
        public string sWorkpieceNo { get; set; } = "";

        /// <summary>
        /// 零件材料厚度
        /// </summary>
        public double dMaterialThickness { get; set; }

        /// <summary>
        /// 自动获取角度标志 
        /// 0--手动输入
        /// 1--自动抓取
        /// </summary>
        public bool bAutomaticAngle { get; set; }

        /// <summary>
        /// 自动分析模式 
        /// 0--分析所有选中面 
        /// 1--继续分析当前显示的几何特征
        /// </summary>
        public bool bAutoAnalyse { get; set; } = true;

        /// <summary>
        /// 坐标准确建坐标系模式 
        /// 0--简易建坐标系 
        /// 1--准确建坐标系
        /// </summary>
        public bool bCoordinateAccurateEstablishCoordinate { get; set; } = true;

        /// <summary>
        /// 自动分析模式
        /// 0--单组加工参考点分析模式
        /// 1--多组加工参考点自动分析模式
        /// </summary>
        public bool bAutomaticMode { get; set; } = true;

        /// <summary>
        /// 手动分析模式
        /// 0--多组加工参考点手动模式
        /// 1--单组加工参考点手动模式
        /// </summary>
        public bool bManualMode { get; set; } 

        /// <summary>
        /// 角板面区域分析
        /// 0--角板面区域分析
        /// 1--角板面区域分析拾取座标模式
        /// </summary>
        public bool bCoordinateMode { get; set; } 

        /// <summary>
        /// 角板面区域分析
        /// </summary>
        public bool bPickPoint { get; set; } 

        /// <summary>
        /// 角板面区域形位分析
        /// 0--角板面区域形位分析
        /// 1--角板面区域形位分析拾取座标模式
        /// </summary>
        public bool bRibSurfaceAnalyse { get; set; } = true;

        /// <summary>
        /// 当前选择的颜色
        /// </summary>
        public Color cColor1 { get; set; } = Color.FromArgb(240, 240, 240);
        /// <summary>
        /// Colors 2 to 5 default to the same light gray (240, 240, 240) as cColor1. They are kept
        /// as Color values, not as Win32 integers like the style classes use.
        /// </summary>
        public Color cColor2 { get; set; } = Color.FromArgb(240, 240, 240);
        public Color cColor3 { get; set; } = Color.FromArgb(240, 240, 240);
        public Color cColor4 { get; set; } = Color.FromArgb(240, 240, 240);
        public Color cColor5 { get; set; } = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// 颜色平面开关
        /// </summary>
        public bool bUseColorPlane { get; set; } 
        /// <summary>
        /// These flags default to false, like bUseColorPlane. The code shown only stores, copies
        /// and serializes them.
        /// </summary>
        public bool bUseColor1 { get; set; } 
        public bool bUseColor2 { get; set; } 
        public bool bUseColor3 { get; set; } 
        public bool bUseColor4 { get; set; } 
        public bool bUseColor5 { get; set; } 

        /// <summary>
        /// 测量区域大小
        /// </summary>
        public double dMeasureArea { get; set; }

        /// <summary>
        /// 角板面内切_含测量圆半径距离
        /// </summary>
        public double dMeasureInRadius { get; set; }

        /// <summary>
        /// 角板面外切_含测量圆半径距离
        /// </summary>
        public double dMeasureOutRadius { get; set; }

        /// <summary>
        /// 角板面偏移值
        /// </summary>
        public double dMeasureOffset { get; set; }

        /// <summary>
        /// 理论座标链表表
        /// </summary>
        public	List<CElectordPoint> cPcsPntList= new List<CElectordPoint>();

        /// <summary>
        /// 检测座标链表表
        /// </summary>
        public List<CElectordPoint> cMeaPntList = new List<CElectordPoint>();
        #endregion
        #region 函数
        /// <summary>
        /// The property and field initializers supply the defaults, including two empty point
        /// lists.
        /// </summary>
        public ElectordMeasure():base()
        {
        }

        /// <summary>
        /// Fills an existing instance with every value. Strings and Colors are assigned directly.
        /// Both point lists are rebuilt with ConvertAll over each point's Copy, so the target gets
        /// new lists in the same order instead of sharing this object's list objects.
        /// </summary>
        public void copyTo(ElectordMeasure electordMeasure)
        {
            electordMeasure.sWorkpieceName = sWorkpieceName;
            electordMeasure.sWorkpieceNo = sWorkpieceNo;
            electordMeasure.dMaterialThickness = dMaterialThickness;
            electordMeasure.bAutomaticAngle = bAutomaticAngle;
            electordMeasure.bAutoAnalyse = bAutoAnalyse;
            electordMeasure.bCoordinateAccurateEstablishCoordinate = bCoordinateAccurateEstablishCoordinate;
            electordMeasure.bAutomaticMode = bAutomaticMode;
            electordMeasure.bManualMode = bManualMode;
            electordMeasure.bCoordinateMode = bCoordinateMode;
            electordMeasure.bPickPoint = bPickPoint;
            electordMeasure.bRibSurfaceAnalyse = bRibSurfaceAnalyse;
            electordMeasure.cColor1 = cColor1;
            electordMeasure.cColor2 = cColor2;
            electordMeasure.cColor3 = cColor3;
            electordMeasure.cColor4 = cColor4;
            electordMeasure.cColor5 = cColor5;
            electordMeasure.bUseColorPlane = bUseColorPlane;
            electordMeasure.bUseColor1 = bUseColor1;
            electordMeasure.bUseColor2 = bUseColor2;
            electordMeasure.bUseColor3 = bUseColor3;
            electordMeasure.bUseColor4 = bUseColor4;
            electordMeasure.bUseColor5 = bUseColor5;
            electordMeasure.dMeasureArea = dMeasureArea;
            electordMeasure.dMeasureInRadius = dMeasureInRadius;
            electordMeasure.dMeasureOutRadius = dMeasureOutRadius;
            electordMeasure.dMeasureOffset = dMeasureOffset;
            // The target's list references are replaced, not cleared, so anyone still holding the
            // target's old lists keeps the old contents.
            electordMeasure.cPcsPntList = cPcsPntList.ConvertAll(p => p.Copy());
            electordMeasure.cMeaPntList = cMeaPntList.ConvertAll(p => p.Copy());
        }
        #endregion

        #region Xml序列化
        /// <summary>
        /// The keys read here must match those written in GetObjectData. Only version 201902 is
        /// known; any other number leaves the initializer defaults in place, empty point lists
        /// included. Each CElectordPoint inside the lists is restored by its own serialization.
        /// </summary>
        protected ElectordMeasure(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumElectordMeasure_Ver", typeof(enumElectordMeasure_Ver));
            if (objVer != null)
            {
                switch ((enumElectordMeasure_Ver)objVer)
                {
                    case enumElectordMeasure_Ver.versionNum_201902:
                        sWorkpieceName = (string)info.GetValue("sWorkpieceName", typeof(string));
                        sWorkpieceNo = (string)info.GetValue("sWorkpieceNo", typeof(string));
                        dMaterialThickness = (double)info.GetValue("dMaterialThickness", typeof(double));
                        bAutomaticAngle = (bool)info.GetValue("bAutomaticAngle", typeof(bool));
                        bAutoAnalyse = (bool)info.GetValue("bAutoAnalyse", typeof(bool));
                        bCoordinateAccurateEstablishCoordinate = (bool)info.GetValue("bCoordinateAccurateEstablishCoordinate", typeof(bool));
                        bAutomaticMode = (bool)info.GetValue("bAutomaticMode", typeof(bool));
                        bManualMode = (bool)info.GetValue("bManualMode", typeof(bool));
                        bCoordinateMode = (bool)info.GetValue("bCoordinateMode", typeof(bool));
                        bPickPoint = (bool)info.GetValue("bPickPoint", typeof(bool));
                        bRibSurfaceAnalyse = (bool)info.GetValue("bRibSurfaceAnalyse", typeof(bool));
                        bUseColorPlane = (bool)info.GetValue("bUseColorPlane", typeof(bool));
                        bUseColor1 = (bool)info.GetValue("bUseColor1", typeof(bool));
                        bUseColor2 = (bool)info.GetValue("bUseColor2", typeof(bool));
                        bUseColor3 = (bool)info.GetValue("bUseColor3", typeof(bool));
                        bUseColor4 = (bool)info.GetValue("bUseColor4", typeof(bool));
                        bUseColor5 = (bool)info.GetValue("bUseColor5", typeof(bool));
                        cColor1 = (Color)info.GetValue("cColor1", typeof(Color));
                        cColor2 = (Color)info.GetValue("cColor2", typeof(Color));
                        cColor3 = (Color)info.GetValue("cColor3", typeof(Color));
                        cColor4 = (Color)info.GetValue("cColor4", typeof(Color));
                        cColor5 = (Color)info.GetValue("cColor5", typeof(Color));
                        dMeasureArea = (double)info.GetValue("dMeasureArea", typeof(double));
                        dMeasureInRadius = (double)info.GetValue("dMeasureInRadius", typeof(double));
                        dMeasureOutRadius = (double)info.GetValue("dMeasureOutRadius", typeof(double));
                        dMeasureOffset = (double)info.GetValue("dMeasureOffset", typeof(double));
                        cPcsPntList = (List<CElectordPoint>)info.GetValue("cPcsPntList", typeof(List<CElectordPoint>));
                        cMeaPntList = (List<CElectordPoint>)info.GetValue("cMeaPntList", typeof(List<CElectordPoint>));
                        break;
                }
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo is keyed by name, so the order of the AddValue calls does not
            // matter. Renaming a key, however, stops files written earlier from loading.
            info.AddValue("enumElectordMeasure_Ver", enumElectordMeasure_Ver.versionNum_201902);
            info.AddValue("sWorkpieceName", sWorkpieceName);
            info.AddValue("sWorkpieceNo", sWorkpieceNo);
            info.AddValue("dMaterialThickness", dMaterialThickness);
            info.AddValue("bAutomaticAngle", bAutomaticAngle);
            info.AddValue("bAutoAnalyse", bAutoAnalyse);
            info.AddValue("bCoordinateAccurateEstablishCoordinate", bCoordinateAccurateEstablishCoordinate);
            info.AddValue("bAutomaticMode", bAutomaticMode);
            info.AddValue("bManualMode", bManualMode);
            info.AddValue("bCoordinateMode", bCoordinateMode);
            info.AddValue("bPickPoint", bPickPoint);
            info.AddValue("bRibSurfaceAnalyse", bRibSurfaceAnalyse);
            info.AddValue("bUseColorPlane", bUseColorPlane);
            info.AddValue("bUseColor1", bUseColor1);
            info.AddValue("bUseColor2", bUseColor2);
            info.AddValue("bUseColor3", bUseColor3);
            info.AddValue("bUseColor4", bUseColor4);
            info.AddValue("bUseColor5", bUseColor5);
            info.AddValue("cColor1", cColor1);
            info.AddValue("cColor2", cColor2);
            info.AddValue("cColor3", cColor3);
            info.AddValue("cColor4", cColor4);
            info.AddValue("cColor5", cColor5);
            info.AddValue("dMeasureArea", dMeasureArea);
            info.AddValue("dMeasureInRadius", dMeasureInRadius);
            info.AddValue("dMeasureOutRadius", dMeasureOutRadius);
            info.AddValue("dMeasureOffset", dMeasureOffset);
            // The point lists are serialized as whole objects, so saving fails with an exception
            // unless CElectordPoint is serializable.
            info.AddValue("cPcsPntList", cPcsPntList);
            info.AddValue("cMeaPntList", cMeaPntList);
        }
        #endregion

        #region 检测结果文件操作
        /// <summary>
        /// 方法：保存CAD检测结果文件
        /// </summary>
        /// <param name="sProFolPath"></param>
        /// <returns></returns>
        public bool SaveAnalyseData(string sProFolPath, string sModelName, string sModelNo)
        {
            // Returns false only for a null or empty folder; IO and serialization errors propagate
            // as exceptions.
            if((sProFolPath == null) || ("" == sProFolPath)) return false;
            // Results go into a TGW subfolder of the model's folder, which CreateDirectory makes
            // along with any missing parents.
            string sFolder = sProFolPath + "\\" + sModelName + "\\TGW";
            if (!Directory.Exists(sFolder))
            {
                Directory.CreateDirectory(sFolder);
            }
            // The model number is split at its last dot: "P100.2" gives name "P100" and version
            // "2", while "A.B.C" gives "A.B" and "C". A number with no dot, such as "P100", gives
            // an empty version, so the file name ends in "_P100_.tgdata".
            int dotIndex = sModelNo.LastIndexOf(".");
            // 没有点的型号没有版本号
            string sName = dotIndex < 0 ? sModelNo : sModelNo.Substring(0, dotIndex);
            string sVerNo = dotIndex < 0 ? "" : sModelNo.Substring(dotIndex + 1, sModelNo.Length - dotIndex-1);
            // Example: folder F, model M1 and number P100.2 give F\M1\TGW\M1_P100_2.tgdata.
            string sFilePath = sFolder + "\\" + sModelName + "_" + sName + "_" + sVerNo + ".tgdata";

            #region 保存到本地
            // 方式2：使用IO流保存到本地
            Stream fStream = null;
            BinaryFormatter binFormat = new BinaryFormatter();
            // FileMode.Create overwrites an existing file of the same name, so each save replaces
            // the previous result for that model number.
            fStream = File.Open(sFilePath, FileMode.Create);
            // Serializes this whole object through GetObjectData, point lists included.
            binFormat.Serialize(fStream, this);
            fStream.Flush();
            fStream.Close(); // 使用完 必须关闭fStream，关闭流                        
            fStream = null;
            #endregion
            return true;
        }

        /// <summary>
        /// 方法：打开CAD检测结果文件
        /// </summary>
        /// <param name="sProFilePath"></param>
        /// <returns></returns>
        public bool OpenAnalyseData(string sProFilePath, string sModelName, string sModelNo, ref ElectordMeasure electordMeasure)
        {
            string sAnalyseFilePath = "";   /* 读取的实际位置 */
            Stream fStream = null;
            BinaryFormatter binFormat = new BinaryFormatter();
            // The binder is set before Deserialize so that type lookups during reading go through
            // CDataBinder.
            binFormat.Binder = new CDataBinder();
            // 检查文件路径是否存在
            string sFolder = sProFilePath + "\\" + sModelName + "\\TGW";            
            // The path is rebuilt exactly as SaveAnalyseData builds it; the two must change
            // together or saved files will no longer be found.
            int dotIndex = sModelNo.LastIndexOf(".");
            // 没有点的型号没有版本号
            string sName = dotIndex < 0 ? sModelNo : sModelNo.Substring(0, dotIndex);
            string sVerNo = dotIndex < 0 ? "" : sModelNo.Substring(dotIndex + 1, sModelNo.Length - dotIndex-1);
            sAnalyseFilePath = sFolder + "\\" + sModelName + "_" + sName + "_" + sVerNo + ".tgdata";
            // A missing file returns false and leaves electordMeasure untouched; reading never
            // creates the folder.
            if (!File.Exists(sAnalyseFilePath))
            {
                return false;
            }             
            // The using block also closes the stream when Deserialize throws.
            using (fStream = File.Open(sAnalyseFilePath, FileMode.Open))
            {
                // The loaded object is handed back through the ref parameter; this instance's own
                // fields are neither read nor changed.
                electordMeasure = (ElectordMeasure)binFormat.Deserialize(fStream);
                fStream.Close();
            }
            fStream = null;
            return true;
        }
        #endregion
        #region 序列化 理论座标表
        /// <summary>
        /// 方法：保存理论座标表文件
        /// </summary>
        /// <param name="sProFolPath"></param>
        /// <returns></returns>
        public bool SaveSol(string sProFolPath, string sPartName)
        {
            // Returns false when the folder is null or the part name is empty; any other failure
            // propagates as an exception.
            if ((sProFolPath == null) || ("" == sPartName)) return false;

            //先要删除掉文件名的格式后缀 “.sldprt”
            string sPartFile = sPartName;
            // Only the text after the last dot is dropped, and only when that dot is not the first
            // character. "Part7.ext" gives "Part7", "a.b.ext" gives "a.b", and ".ext" is kept
            // whole.
            int dotIndex1 = sPartName.LastIndexOf(".");
            if (dotIndex1 > 0)
            {
                sPartFile = sPartName.Substring(0, dotIndex1);
            }
            //检查项目文件夹不存在则创建文件夹
            if (!Directory.Exists(sProFolPath))
            {
                // Creates the project folder with any missing parents. Unlike SaveAnalyseData, no
                // subfolder is used.
                Directory.CreateDirectory(sProFolPath);
            }
            // Example: folder F and part Part7.ext give F\Part7.tgdata. The extension matches the
            // analysis file, but the folder and name pattern differ.
            string sFilePath = sProFolPath + "\\" + sPartFile + ".tgdata";
            #region 保存到本地
            // 方式2：使用IO流保存到本地
            Stream fStream = null;
            BinaryFormatter binFormat = new BinaryFormatter();
            // Overwrites any existing table file for the same part.
            fStream = File.Open(sFilePath, FileMode.Create);
            binFormat.Serialize(fStream, this);
            fStream.Flush();
            fStream.Close(); // 使用完 必须关闭fStream，关闭流                        
            fStream = null;
            #endregion
            return true;
        }
        /// <summary>
        /// 方法：加载理论座标表文件
        /// </summary>
        /// <param name="sProFolPath"></param>
        /// <returns></returns>
        public bool ReadSol(string sProFolPath, string sPartName,ref ElectordMeasure electordMeasure)
        {
            // Uses the same guard and name reduction as SaveSol, so it finds the file SaveSol
            // wrote.
            if ((sProFolPath == null) || ("" == sPartName)) return false;
            //先要删除掉文件名的格式后缀 “.sldprt”
            string sPartFile = sPartName;
            int dotIndex1 = sPartName.LastIndexOf(".");
            if (dotIndex1 > 0)
            {
                sPartFile = sPartName.Substring(0, dotIndex1);
            }
            string sFilePath = sProFolPath + "\\" + sPartFile + ".tgdata";
            #region 从本地读取对象
            // A missing file returns false without touching electordMeasure.
            if (!File.Exists(sFilePath))
            {
                return false;
            }
            Stream fStream = null;
            BinaryFormatter binFormat = new BinaryFormatter();
            binFormat.Binder = new CDataBinder();
            using (fStream = File.Open(sFilePath, FileMode.Open))
            {
                // The result replaces the caller's reference; this instance is left as it was.
                electordMeasure = (ElectordMeasure)binFormat.Deserialize(fStream);
                fStream.Close(); // 使用完 必须关闭fStream，关闭流
            }
            fStream = null;
            #endregion
            return true;
        }
        #endregion
    }
}
