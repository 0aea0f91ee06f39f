/*
 * Holds process-wide settings and helpers as static members of one class: the current language,
 * display unit and number format, angle mode, shared UI callbacks and service references, plus
 * string, unit, file and offset-axis utilities. LoadCurLanguage reads or creates
 * TempFolder\InspectLan.lan and pushes the language into LanguageInterface, which
 * GetCurrentLanguage later reads back. Setting Unit also chooses ShowNumber, the number format
 * that ToShowAngleString applies. The Confirm*Offset methods fill a three-element X/Y/Z flag
 * array, and ConfirmOffset then zeroes every offset whose flag is false.
 */
using CodeData;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using CoordSystem;
using Language_Interface;

namespace Inspect_Model
{
    public class CPubData
    {
        /// <summary>
        /// The language is stored both here and in sCurLanguageName, but GetCurrentLanguage reads
        /// only this interface's CurrentLanguage string.
        /// </summary>
        public static Language_Interface.ILanguageInter LanguageInterface = new CInterfaceImplementer();
        private static enumLanuage sCurLanguageName = enumLanuage.zh_CN;
        //!		读-程序语言执先
        static public bool SetCurLanguage(enumLanuage eCurLang)
        {
            // Both copies are updated together, so the field and the interface name the same enum
            // member; the method always reports success.
            sCurLanguageName = eCurLang;
            LanguageInterface.CurrentLanguage = eCurLang.ToString();
            return true;
        }
        //加载当前程序的运行语言
        static public enumLanuage GetCurrentLanguage()
        {
            // Enum.Parse is case-sensitive here and throws if the interface holds a string that is
            // not an enumLanuage member name, for example one assigned elsewhere.
            return (enumLanuage)Enum.Parse(typeof(enumLanuage), LanguageInterface.CurrentLanguage);
        }

        static public void LoadCurLanguage()//语言只用改一次
        {
            string strlan = AppDomain.CurrentDomain.BaseDirectory + "TempFolder\\InspectLan.lan";
            string strLanguage;
            string strIsWriteXml;
            if (File.Exists(strlan))
            {
                StreamReader streamReader = new StreamReader(strlan);
                string strLine;
                // On an empty or one-line file, ReadLine returns null, so the comparisons below
                // fall through to zh_CN and bIsWriteXml becomes false.
                strLine = streamReader.ReadLine();
                strLanguage = strLine;
                strLine = streamReader.ReadLine();
                strIsWriteXml = strLine;
                if (enumLanuage.zh_CN.ToString() == strLanguage)
                {
                    SetCurLanguage(enumLanuage.zh_CN);
                }
                else if (enumLanuage.zh_TC.ToString() == strLanguage)
                {
                    SetCurLanguage(enumLanuage.zh_TC);
                }
                else if (enumLanuage.en_US.ToString() == strLanguage)
                {
                    SetCurLanguage(enumLanuage.en_US);
                }
                else
                {
                    // Any unrecognised language name falls back to zh_CN rather than failing.
                    SetCurLanguage(enumLanuage.zh_CN);
                }

                // Only the exact lowercase text "true" turns XML writing on; "True" or "1" turn it
                // off.
                if ("true" == strIsWriteXml)
                {
                    bIsWriteXml = true;
                }
                else
                {
                    bIsWriteXml = false;
                }

                streamReader.Close();
            }
            else
            {
                // When the settings file is missing, TempFolder is created first, because writing
                // into a directory that does not exist would throw.
                string FilePath = AppDomain.CurrentDomain.BaseDirectory + "TempFolder\\";
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }
                SetCurLanguage(enumLanuage.zh_CN);
                bIsWriteXml = false;

                // Defaults are written back so the next start takes the file-reading branch above
                // and gets zh_CN with XML writing off.
                File.Create(strlan).Dispose();
                StreamWriter streamWriter = new StreamWriter(strlan);
                streamWriter.WriteLine(LanguageInterface.CurrentLanguage);
                streamWriter.WriteLine(bIsWriteXml ? "true" : "false");
                streamWriter.Flush();
                streamWriter.Close();
            }

        }
        //设置最新的KeyDone引用
        static public Deg_KeyDone fpKeyDone = null;
        //设置消息对话框
        static public Deg_ShowMessageBox fpShowMessage;
        //设置异常的对话框
        static public Deg_ShowExceptionForm fpShowException;
        //设置路径框
        static public Deg_DisplayPath fpDisplayPath;
        //常量定义
        static public double dZero = 1e-8;
        /// <summary>
        /// Used as a looser tolerance than dZero, at 0.001 against 1e-8.
        /// </summary>
        static public double dMicroZero = 0.001;
        static public double dPI = 3.1415926535897932384639;	//π
        /// <summary>
        /// Multiply degrees by ANG to get radians, for example 180 * ANG = π.
        /// </summary>
        static public double ANG = Math.PI / 180;	//°-弧度转换比

        //---------------所有的界面的性质-----------------
        static public bool bIsWriteXml = false;
        /// <summary>
        /// Default separator text; SplintStr takes its regular expression as a separate argument.
        /// </summary>
        static public string sSplitFlag = "#";
        static public int nEvaDegree = 9;
        static private enumUnit unit = enumUnit.mm;
        static public double MToInch = 25.4;

        /// <summary>
        /// A single shared point instance that every user of CPubData reads and writes.
        /// </summary>
        static public CItemPnt CurrrentPnt = new CItemPnt();

        //程序运行时带来的状态
        static public bool bVirtualProbeFollow = true;

        static public enumSoftType eCurSoftType = enumSoftType.DInspect;

        static public bool bFreeSoft = false;

        static public bool bWriteLog = false;

        //三坐标中间厂迭代唯一号
        static public string sCurMiddleFactoryNo = "000";	//三坐标中间厂迭代唯一号
        
        #region   打开文件,防止有其他的线程正在使用该文件
        /// <summary>
        /// Native Win32 file open used only by IsFileInUse; the handle it returns must be released
        /// with CloseHandle.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll")]
        public static extern bool CloseHandle(IntPtr hObject);
        /// <summary>
        /// _lopen reports failure as -1, so a returned handle is compared against this value.
        /// </summary>
        public readonly static IntPtr HFILE_ERROR = new IntPtr(-1);
        #endregion

		//!浮点型数格式化

		static public bool IsReadShowNumber = false;
		/// <summary>
		/// Until Unit is first set, values format with one decimal place.
		/// </summary>
		static public string ShowNumber = "0.0";
		static public enumUnit Unit
		{
			get { return unit; }
			set 
			{ 
				// When IsReadShowNumber is true, ShowNumber is treated as already chosen and
				// changing the unit leaves it alone.
				if(!IsReadShowNumber)
				{
					// mm formats with 3 decimals and inch with 4; any other unit keeps the
					// previous format.
					if(value==enumUnit.mm)
						ShowNumber = "0.000"; 
					else if(value==enumUnit.inch)
						ShowNumber = "0.0000";
				}
				unit = value;
			}
		}
		static public CoordSystem.enumCoordType Coordinate = enumCoordType.Rectangular;
		static public enumAngleMode AngleUnit = enumAngleMode.Radian;
        static public enumAngleType AngleType = enumAngleType.AcuteAngle;
		static public double ProbeRadius = 3;

		/// <summary>
		/// Takes an angle in degrees and formats it for the current AngleUnit using ShowNumber for
		/// decimals.
		/// </summary>
		static public string ToShowAngleString(double dValue)
		{
			string showString = "";
			switch(AngleUnit)
			{
				case enumAngleMode.DegreeDec:
				// Unknown modes are shown like decimal degrees, with a degree sign appended.
				default:
					showString=string.Format("{0}°",dValue.ToString(ShowNumber));
					break;
				case enumAngleMode.Radian:
					// Converts degrees to radians before formatting, for example 180 becomes 3.142
					// with the mm format "0.000".
					showString = (dValue * dPI / 180.0).ToString(ShowNumber);
					break;
				case enumAngleMode.DegreeSex:
					{	
						int nBase =60;
						// 先把整个角度舍入到秒，再拆分度分秒，进位不会丢失
						double dAllMiao = Math.Round(Math.Abs(dValue) * nBase * nBase);
						double dDu = Math.Truncate(dAllMiao / (nBase * nBase));
						double dFen = Math.Truncate(dAllMiao / nBase) % nBase;
						double dMiao = dAllMiao % nBase;
						// The minus sign is added only when the rounded magnitude is non-zero, so
						// -0.0001 shows as 0°0′0″ without a sign.
						showString = string.Format("{0}{1}°{2}′{3}″",(dValue < 0 && dAllMiao > 0) ? "-" : "",dDu,dFen,dMiao);
					}
					break;
			}
			return showString;
		}
		//!基本数据类型转换
		static public double ToDouble(string value)
		{
			value.Trim();
			if(value.Length <= 0)
				return 0;
			double dValue = 0.0;
			double.TryParse(value,out dValue);
			return dValue;
		}
		/// <summary>
		/// value must not be null. Non-numeric or out-of-range text such as "99999999999" yields 0
		/// because TryParse fails.
		/// </summary>
		static public int ToInt(string value)
		{
			value.Trim();
			if(value.Length <= 0)
				return 0;
			int nValue = 0;
			int.TryParse(value,out nValue);
			return nValue;
		}

		/// <summary>
		/// bool.TryParse accepts "true" or "false" in any letter case; anything else, including
		/// null, gives false.
		/// </summary>
		static public bool ToBool(string value)
		{
			bool bValue = false;
			bool.TryParse(value,out bValue);
			return bValue;
		}

        //获取编号中的末尾数字，用于列表控件自动获取编号中的最大值，并进行编号自动+1
        static public int GetLastNum(string str)
        {
            int j = -1;//记录当前最后数字第一次出现的起始位置
            for (int i = str.Length - 1; i >= 0; i--)
            {
                bool isNumber = Char.IsNumber(str[i]);
                if (!isNumber)
                {
                    // The first non-digit from the end stops the scan, so only the final run of
                    // digits counts, and "A1B2" returns 2.
                    break;
                }
                else
                {
                    j = i;
                }
            }
            if (j < 0)
            {
                return j;
            }
            string sLastNum = str.Substring(j);
            if (sLastNum.Length <= 0)
                return 0;
            // A digit run too long for int returns 0 through ToInt rather than throwing.
            int nValue = CPubData.ToInt(sLastNum);
            return nValue;
        }

		/// <summary>
		/// Empties srcPath but keeps the directory itself; subdirectories are deleted recursively
		/// with their contents. A missing srcPath makes GetFileSystemInfos throw.
		/// </summary>
		static public void DelectDir(string srcPath)
		{
			DirectoryInfo dir = new DirectoryInfo(srcPath);
			FileSystemInfo[] fileinfo = dir.GetFileSystemInfos();  //返回目录中所有文件和子目录
			foreach (FileSystemInfo i in fileinfo)
			{
				if (i is DirectoryInfo)            //判断是否文件夹
				{
					DirectoryInfo subdir = new DirectoryInfo(i.FullName);
					subdir.Delete(true);          //删除子目录和文件
				}
				else
				{
					File.Delete(i.FullName);      //删除指定文件
				}
			}
		}
        /// <summary>
        /// Recursive cleanup of dir. With sInclude set, only files whose full path contains that
        /// text are deleted, so a match in a folder name covers every file beneath it.
        /// </summary>
        static public void DeleteFolder(string dir, string sInclude = "")
        {
            foreach (string d in Directory.GetFileSystemEntries(dir))
            {
                // Each entry is handled in its own try block, so one failing file or folder does
                // not stop the rest of the loop.
                try
                {
                    if (File.Exists(d))
                    {
                        if (sInclude.Length > 0)
                        {
                            if (d.Contains(sInclude))
                            {
                                //直接删除其中的文件	
                                FileInfo fi = new FileInfo(d);
                                // A read-only attribute is cleared first because File.Delete
                                // refuses read-only files.
                                if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                                    fi.Attributes = FileAttributes.Normal;
                                // Files that IsFileInUse reports as open are left in place.
                                if (!IsFileInUse(d))
                                {
                                    File.Delete(d);
                                }
                            }
                        }
                        else//直接删除其中的文件
                        {
                            FileInfo fi = new FileInfo(d);
                            if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                                fi.Attributes = FileAttributes.Normal;
                            if (!IsFileInUse(d))
                            {
                                File.Delete(d);
                            }
                        }
                    }
                    else
                    {
                        DirectoryInfo d1 = new DirectoryInfo(d);
                        if (d1.GetFileSystemInfos().Length != 0)
                        {
                            // Children are processed first so the folder can be empty by the time
                            // Directory.Delete runs.
                            DeleteFolder(d1.FullName, sInclude);////递归删除子文件夹
                        }
                        // This non-recursive delete throws if anything is still inside, for
                        // example files skipped by sInclude; the catch below then keeps the
                        // folder.
                        Directory.Delete(d);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        //传入文件路径，判断此文件是否被打开
        static public bool IsFileInUse(string fileName)
        {
            // The file is opened only as a probe; any failure to open, which can include a missing
            // file, is reported as in use.
            IntPtr vHandle = _lopen(fileName, 0x00000042); //此参数表示打开文件的属性为可读写
            if (vHandle == HFILE_ERROR)
            {
                return true;
            }
            // The probe handle is released at once so the check itself does not keep the file
            // open.
            CloseHandle(vHandle);
            return false;
        }
		//!单位转换
		static public double CurUnitToMUnit(double value)
        {
            double dValue = 0.0;
            switch (Unit)
            {
                case enumUnit.mm:
                    dValue = value;
                    break;
                case enumUnit.inch:
                    dValue = value * MToInch;
                    break;
            }
            return dValue;
        }

        /// <summary>
        /// Inverse of CurUnitToMUnit: 50.8 mm becomes 2 when Unit is inch.
        /// </summary>
        static public double MUnitToCurUnit(double value)
        {
            double dValue = 0.0;
            switch (Unit)
            {
                case enumUnit.mm:
                    dValue = value;
                    break;
                case enumUnit.inch:
                    dValue = value / MToInch;
                    break;
            }
            return dValue;
        }

        /// <summary>
        /// Converts through millimetres as the common unit, for example inch to mm turns 1 into
        /// 25.4. Equal units return the input unchanged, and an unhandled unit produces 0.
        /// </summary>
        static public double TUnitToTUnit(enumUnit funit, enumUnit tunit, double value)
        {
            if (funit == tunit)
                return value;
            double value1 = 0.0;
            switch (funit)
            {
                case enumUnit.mm:
                    value1 = value;
                    break;
                case enumUnit.inch:
                    value1 = value * MToInch;
                    break;
            }
            double value2 = 0.0;
            switch (tunit)
            {
                case enumUnit.mm:
                    value2 = value1;
                    break;
                case enumUnit.inch:
                    value2 = value1 / MToInch;
                    break;
            }
            return value2;
        }
		static public SizeF GetStringWidth(string value,SizeF defaultWidth,Font font,Graphics graphics)
		{
			// When the text, font or graphics is null, the caller's fallback size is returned
			// instead of measuring.
			if(value == null || font == null || graphics == null)
				return defaultWidth;
			return graphics.MeasureString(value, font);
		}
		/// <summary>
		/// DES-encrypts the text under a fixed key and IV after encoding it with the system default
		/// ANSI code page, then returns the cipher bytes as Base64.
		/// </summary>
		static public string MD5Encrypt(string password)
		{
			byte[] data = System.Text.Encoding.Default.GetBytes(password);
			byte[] result;
			byte[] bytekey = new byte[8] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
			byte[] byteiv = new byte[8] { 0x08, 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 };
			//实例化数据加密标准
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			//转化密钥格式
			des.Key = bytekey;
			//转化向量格式
			des.IV = byteiv;
			ICryptoTransform desEncrypt = des.CreateEncryptor();
			MemoryStream mStream = new MemoryStream();
			//数据流与加密转换的链接流
			CryptoStream cStream = new CryptoStream(mStream, desEncrypt, CryptoStreamMode.Write);
			cStream.Write(data, 0, data.Length);
			// FlushFinalBlock writes the padded last block; without it the tail of the data would
			// be lost from mStream.
			cStream.FlushFinalBlock();
			result = mStream.ToArray();
			return Convert.ToBase64String(result);
		}
		/// <summary>
		/// Reverses MD5Encrypt using the same key, IV and default encoding. Input that is not
		/// Base64 throws FormatException, and input that is not matching DES ciphertext throws a
		/// cryptography exception.
		/// </summary>
		static public string MD5Decrypt(string password)
		{
			byte[] data = Convert.FromBase64String(password);
			byte[] bytekey = new byte[8] { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
			byte[] byteiv = new byte[8] { 0x08, 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 };

			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = bytekey;
			des.IV = byteiv;
			MemoryStream mStream = new MemoryStream(data, 0, data.Length);
			ICryptoTransform desDecrypt = des.CreateDecryptor();
			CryptoStream cStream = new CryptoStream(mStream, desDecrypt, CryptoStreamMode.Read);
			// The reader decodes with Encoding.Default to match how MD5Encrypt produced the bytes;
			// another machine code page could decode them differently.
			string strDecrypt = new StreamReader(cStream, System.Text.Encoding.Default).ReadToEnd();//使用此方法计算
			return strDecrypt;
		}
		//分割字符换-其中pattern为正则表达式"#+"
		static public int SplintStr(string str,string pattern,ref List<string> result)
		{
			// A null list passed by ref is replaced with a new one, so the caller always gets a
			// usable list back.
			if(result == null)
				result = new List<string>();
			result.Clear();
			str.Trim();
			// Returns -1 for an empty string, which is distinct from any element count.
			if(str.Length <= 0)
				return -1;
			if(pattern.Length <= 0)//未制定分隔符
			{
				// With no pattern, the whole string becomes the single element and the count 1 is
				// returned.
				result.Add(str);
				return result.Count;	//原来字符串为一个字符
			}
			// Regex.Split keeps empty pieces at the edges, for example "#a##b" with "#+" gives "",
			// "a", "b" and returns 3.
			string[] tempvalue = Regex.Split(str,pattern);
			foreach(string show in tempvalue)
				result.Add(show);
			return result.Count;
		}
		/// <summary>
		/// Maps a tolerance type to its Chinese display name; non-tolerance types such as Plane get
		/// an empty string.
		/// </summary>
		static public string GetEleDisValue(enumEleType eEle)
		{
			switch(eEle)
			{
				case enumEleType.Angularity:
					return "倾斜度";
				case enumEleType.Perpendicular:
					return "垂直度";
				case enumEleType.Parallelism:
					return "平行度";
				case enumEleType.Position:
					return "位置度";
				case enumEleType.Concentricity:
					return "同心度";
				case enumEleType.Coaxiality:
					return "同轴度";
				case enumEleType.Symmetry:
					return "对称度";
				case enumEleType.Crnout:
					return "圆跳动";
				case enumEleType.Trnout:
					return "全跳动";
				case enumEleType.CurveProfile:
					return "曲线轮廓度";
				case enumEleType.SurfaceProfile:
					return "曲面轮廓度";
				case enumEleType.Straightness:
					return "直线度";
				case enumEleType.Circularity:
					return "圆度";
				case enumEleType.Flatness:
					return "平面度";
				case enumEleType.Cylindricity:
					return "圆柱度";
				default:
					return "";
			}
		}

		/// <summary>
		/// Five size items use one-letter codes; all others use the enum member name, which
		/// StringToItem can read back.
		/// </summary>
		static public string ItemToString(enumElementItem Item)
		{
			switch(Item)
			{
				case enumElementItem.cAngle:
					return "A";
				case enumElementItem.cDiameter:
					return "D";
				case enumElementItem.cLength:
					return "L";
				case enumElementItem.cRadius:
					return "R";
				case enumElementItem.cWidth:
					return "W";
			}
			return Item.ToString();
		}
		/// <summary>
		/// Inverse of ItemToString. Names that are neither a letter code nor an enum member make
		/// Enum.Parse throw.
		/// </summary>
		static public enumElementItem StringToItem(string value)
		{
			switch(value)
			{
				case "A":
					return enumElementItem.cAngle;
				case "D":
					return enumElementItem.cDiameter;
				case "L":
					return enumElementItem.cLength;
				case "R":
					return enumElementItem.cRadius;
				case "W":
					return enumElementItem.cWidth;
			}
			return (enumElementItem)Enum.Parse(typeof(enumElementItem),value);
		}
		//对名称进行合法性检查
		static public bool CheckNameValid(string name)
		{
			name.Trim();
			// Null or empty names are rejected before the regular expression runs.
			if(string.IsNullOrEmpty(name))
				return false;
            //字母数字下划线组成
            Regex validname = new Regex(@"^\w+$");
            if (validname.IsMatch(name))
                return true;
            return false;
        }
        static public void MsException(CExceptionBase cExc)
        {
            // fpShowException must be assigned before this is called, otherwise Invoke on null
            // throws NullReferenceException.
            fpShowException.Invoke(cExc);
        }
		static public string RemoveMarks(string lastNoteValue)
		{
			if(string.IsNullOrEmpty(lastNoteValue))
				return "";
			string strTemp = lastNoteValue;
			// Strips exactly one pair of surrounding double quotes: "\"abc\"" becomes abc, and a
			// lone quote character is returned as is.
			if(lastNoteValue.Length >= 2 && lastNoteValue.Substring(0,1)=="\"" && lastNoteValue.Substring(lastNoteValue.Length -1,1) == "\"")
				strTemp = lastNoteValue.Substring(1,lastNoteValue.Length -2);
			return strTemp;
		}
		/// <summary>
		/// Decides whether an element of type dragType may be dropped onto a tolerance of type
		/// tarType. Constructions that are not ToleranceGD or ToleranceT accept anything.
		/// </summary>
		static public bool IsDragEleRight(enumEleContructType contructType,enumEleType tarType,enumEleType dragType)
		{
			if(contructType != enumEleContructType.ToleranceGD && contructType != enumEleContructType.ToleranceT)
				return true;
			// Each tolerance lists the element types it accepts; a target type that is not listed,
			// or an unlisted drag type, returns false.
			switch(tarType)
			{
				case enumEleType.Straightness:
					if(dragType == enumEleType.Line || dragType == enumEleType.Cylinder || dragType == enumEleType.Cone)
						return true;
					break;
				case enumEleType.Flatness:
					if(dragType == enumEleType.Plane)
						return true;
					break;
				case enumEleType.Circularity:
					if(dragType == enumEleType.Circle)
						return true;
					break;
				case enumEleType.Cylindricity:
					if(dragType == enumEleType.Cylinder)
						return true;
					break;
				case enumEleType.CurveProfile:
					if(dragType == enumEleType.Cylinder || dragType == enumEleType.Curve)
						return true;
					break;
				case enumEleType.SurfaceProfile:
					if(dragType == enumEleType.Cylinder)
						return true;
					break;
				case enumEleType.Parallelism:
					if(dragType == enumEleType.Line || dragType == enumEleType.Plane || dragType == enumEleType.Cylinder || dragType == enumEleType.Cone)
						return true;
					break;
				case enumEleType.Perpendicular:
					if(dragType == enumEleType.Line || dragType == enumEleType.Plane || dragType == enumEleType.Cylinder || dragType == enumEleType.Cone)
						return true;
					break;
				case enumEleType.Angularity:
					if(dragType == enumEleType.Line || dragType == enumEleType.Plane || dragType == enumEleType.Cylinder || dragType == enumEleType.Cone)
						return true;
					break;
				case enumEleType.Coaxiality:
					if(dragType == enumEleType.Line || dragType == enumEleType.Cylinder || dragType == enumEleType.Cone)
						return true;
					break;
				case enumEleType.Position:
					if((dragType==enumEleType.Point)||(dragType == enumEleType.Line) || (dragType == enumEleType.Circle) || (dragType == enumEleType.Plane) || (dragType == enumEleType.Cylinder) || (dragType == enumEleType.Sphere) || (dragType == enumEleType.Cone)
						|| (dragType == enumEleType.Slot) || (dragType == enumEleType.Rect))
						return true;
					break;
				case enumEleType.Concentricity:
					if(dragType == enumEleType.Line || dragType == enumEleType.Circle || dragType == enumEleType.Cylinder
						|| dragType == enumEleType.Sphere || dragType == enumEleType.Cone)
						return true;			
					break;
				case enumEleType.Symmetry:
					if(dragType == enumEleType.Point || dragType == enumEleType.Line || dragType == enumEleType.Circle || dragType == enumEleType.Plane || dragType == enumEleType.Cylinder || dragType == enumEleType.Cone)
						return true;					
					break;
				case enumEleType.Crnout:
					if(dragType == enumEleType.Circle || dragType == enumEleType.Plane || dragType == enumEleType.Cylinder)
						return true;
					break;
				case enumEleType.Trnout:
					if(dragType == enumEleType.Plane || dragType == enumEleType.Cylinder)
						return true;
					break;
			}
			return false;
		}
		
		static public string NumberToChar(int num)
		{
			if(1<=num && num <=36)
			{
				// Offsets into ASCII so 1 becomes "A" and 26 becomes "Z"; 27 to 36 give the ASCII
				// characters after Z, starting at "[".
				int temp = num +64;
				System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                byte[] byteArray = new byte[] { (byte)temp };
				return asciiEncoding.GetString(byteArray);
			}
			// Out-of-range numbers return this message text instead of throwing, so callers must
			// not treat the result as a single letter.
			return "数字不在转换范围";
		}
		static public enumEleType StringConvertToEnum(string str)
		{
			enumEleType ct = enumEleType.Un;
			try
			{
				// Enum.Parse also accepts numeric text, so "999" gives an enumEleType value even
				// if no member has that value.
				ct=(enumEleType)Enum.Parse(typeof(enumEleType),str);	
			}
			catch(Exception)
			{
				return ct;
			}
			return ct;
		}
		/// <summary>
		/// Shared timer that OutTime uses to measure time between its calls.
		/// </summary>
		static public System.Diagnostics.Stopwatch cTime = new System.Diagnostics.Stopwatch();
		static public void OutTime(string str)
		{	
			// The first call only starts the timer and prints 0000 as the elapsed time.
			string value = " 0000 |";
			if(cTime.IsRunning)
			{
				if(cTime.ElapsedMilliseconds >9999)
				{
					// Gaps over 9999 ms restart the timer before reading it, so the printed value
					// resets to about 0 and stays within the four-digit field.
					cTime.Restart();
				}
				value = cTime.ElapsedMilliseconds.ToString(" 0000 |");
				// Restarting after each read makes every printed value the time since the previous
				// OutTime call.
				cTime.Restart();
			}
			else
			{	
				cTime.Start();
			}
			string timeTitle = DateTime.Now.ToString("HH:mm:ss:ff  |");
			System.Console.WriteLine(timeTitle + value + str);

			//写到日志中
			if(bWriteLog)
			{
				// The Log folder under the base directory must already exist, otherwise
				// File.CreateText throws.
				string logFilename = System.AppDomain.CurrentDomain.BaseDirectory+@"Log\"+"Log_Main.ini";
				//如果不存在该文件
				if (!File.Exists(logFilename))//如果不存在该文件
				{
					File.CreateText(logFilename).Close();
				}
				

				CIniFile wIni = new CIniFile(logFilename);
				string timeDate = DateTime.Now.ToString("d");
				// Passes the short date, the time stamp and the message, in that order, to the INI
				// writer.
				wIni.WriteIniFile(timeDate,timeTitle,str);
			}
		}
	    /// <summary>
	    /// For a single-direction feature, flags only the axis of eAxis, either sign: Ey gives
	    /// {false, true, false}. bOffset needs at least three elements, unknown axes leave all
	    /// three false, and the method always returns 0.
	    /// </summary>
	    static public int ConfirmSpaceOffset(enumAxis eAxis,ref bool[] bOffset)
        {
            bOffset[0] = false;
            bOffset[1] = false;
            bOffset[2] = false;
            if (eAxis == enumAxis.Ex || enumAxis.XNeg == eAxis)
            {
                bOffset[0] = true;
            }
            else if (enumAxis.Ey == eAxis || enumAxis.YNeg == eAxis)
            {
                bOffset[1] = true;
            }
            else if (enumAxis.Ez == eAxis || enumAxis.ZNeg == eAxis)
            {
                bOffset[2] = true;
            }
            return 0;
	    }
    	//平面或圆，只有一个轴的矢量，所以其它两个轴设置偏置
		//直线，有二个轴的矢量，所以其它有一个轴设置偏置
		//录入的设置偏置的轴，和有矢量的轴，不一样的轴才可以设置偏置，有一个平台矢量，
		//设置偏置的轴为二个，有二个轴的矢量，设置偏置的轴只有一个
		static public int ConfirmLineOffset(enumAxis eAxis,enumAxis eSecondAxis,ref bool[] bOffset)
		{
			// All flags are cleared first, so an axis pair not matched below leaves no offset set.
			bOffset[0] = false;
			bOffset[1] = false;
			bOffset[2] = false;
			if(eAxis == enumAxis.Ex || enumAxis.XNeg == eAxis)
			{
				// Flags the one axis that is neither input: X with Y flags Z (index 2), and X with
				// Z flags Y (index 1). Equal axes flag nothing.
				if(enumAxis.Ey == eSecondAxis || enumAxis.YNeg == eSecondAxis)
					bOffset[2] = true;
				else if(enumAxis.Ez == eSecondAxis || enumAxis.ZNeg == eSecondAxis)
					bOffset[1] = true;
			}
			else if(enumAxis.Ey == eAxis || enumAxis.YNeg == eAxis)
			{
				if(eSecondAxis == enumAxis.Ex || enumAxis.XNeg == eSecondAxis)
					bOffset[2] = true;
				else if(enumAxis.Ez == eSecondAxis || enumAxis.ZNeg == eSecondAxis)
					bOffset[0] = true;
			}
			else if(enumAxis.Ez == eAxis || enumAxis.ZNeg == eAxis)
			{
				if(eSecondAxis == enumAxis.Ex || enumAxis.XNeg == eSecondAxis)
					bOffset[1] = true;
				else if(enumAxis.Ey == eSecondAxis || enumAxis.YNeg == eSecondAxis)
					bOffset[0] = true;
			}
			return 0;
		}
		/// <summary>
		/// Keeps only the offsets allowed by the flags: flags {true, false, false} turn {1, 2, 3}
		/// into {1, 0, 0}. Both arrays need at least three elements.
		/// </summary>
		static public int ConfirmOffset(bool[] bOffset,ref double[] dOffset)
		{
			if(!bOffset[0])
				dOffset[0] = 0;
			if(!bOffset[1])
				dOffset[1] = 0;
			if(!bOffset[2])
				dOffset[2] = 0;
			return 0;
		}
		/// <summary>
		/// Unlike ConfirmLineOffset, this flags the second axis itself: Ex with Ey sets index 1,
		/// and Ez with Ex sets index 0.
		/// </summary>
		static public int ConfirmPointOffset(enumAxis eAxis,enumAxis eSecondAxis,ref bool[] bOffset)
		{
			bOffset[0] = false;
			bOffset[1] = false;
			bOffset[2] = false;
			if(eAxis == enumAxis.Ex || enumAxis.XNeg == eAxis)
			{
				if(enumAxis.Ey == eSecondAxis || enumAxis.YNeg == eSecondAxis)
					bOffset[1] = true;
				else if(enumAxis.Ez == eSecondAxis || enumAxis.ZNeg == eSecondAxis)
					bOffset[2] = true;
			}
			else if(enumAxis.Ey == eAxis || enumAxis.YNeg == eAxis)
			{
				if(eSecondAxis == enumAxis.Ex || enumAxis.XNeg == eSecondAxis)
					bOffset[0] = true;
				else if(enumAxis.Ez == eSecondAxis || enumAxis.ZNeg == eSecondAxis)
					bOffset[2] = true;
			}
			else if(enumAxis.Ez == eAxis || enumAxis.ZNeg == eAxis)
			{
				if(eSecondAxis == enumAxis.Ex || enumAxis.XNeg == eSecondAxis)
					bOffset[0] = true;
				else if(enumAxis.Ey == eSecondAxis || enumAxis.YNeg == eSecondAxis)
					bOffset[1] = true;
			}
			return 0;
		}
		//圆的设置偏置的轴是2个
		static public int ConfirmCircleOffset(enumAxis eAxis,ref bool[] bOffset)
		{
			// Starts with all axes allowed and removes the normal axis, so Ez gives {true, true,
			// false}; an unrecognised axis leaves all three allowed.
			bOffset[0] = true;
			bOffset[1] = true;
			bOffset[2] = true;
			if (eAxis == enumAxis.Ex || enumAxis.XNeg == eAxis)//平面或圆，只有一个轴的矢量，所以其它两个轴设置偏置
			{
				bOffset[0] = false;
			}
			else if (enumAxis.Ey == eAxis || enumAxis.YNeg == eAxis)
			{
				bOffset[1] = false;
			}
			else if (enumAxis.Ez == eAxis || enumAxis.ZNeg == eAxis)
			{
				bOffset[2] = false;
			}
			return 0;
		}


		/// <summary>
		/// The returned name of the machine coordinate system.
		/// </summary>
		static public string sMachinePCS = "MCS";//机器坐标系

		// 是否正在设置自动化编辑软件的属性中
		static public bool IsSettingProParams = false;

        //程序的默认的字体
        static public string DefFont = "Microsoft Sans Serif";
        //获取设置最新的窗体样式
        static public CFormStyle cFormStyle = null;
        //获取设置用户管理
        static public CUserManager cUserManager = null;
        //获取设置元素工厂
        static public CElementFactory cEleFactory = null;
        //获取机器坐标系
        static public string GetMachinPCS()
		{
			return CPubData.sMachinePCS;
		}
        static public object cMovePart = null;
        static public object cWorkSpace = null;
        static public object cServerFun = null;
        static public object cProgOperator = null;
        static public CMovePara cMovePara = new CMovePara();
        /// <summary>
        /// Defaults to on.
        /// </summary>
        static public bool IsProCompensate = true;
        static public enumMoveMode eMove = enumMoveMode.Auto;
		//对于编辑程序的序列状态
		static public enumProListState proListState = enumProListState.Normal;
        //安全平面有没有被激活。主要防止频繁的自动激活安全平面
        static public bool bActiveSaftyPlane = false;
        //最新的插入点的名称，也就是插入点的地址
        static public string cInsertLocName = "";

        /// <summary>
        /// A shared flag that starts false.
        /// </summary>
        public static bool bRuning = false;
    }
}
