/*
 * Saves and loads a workspace as an INI-style configuration file plus several BinaryFormatter data
 * files. The configuration is written and read with the Win32 WritePrivateProfileString and
 * GetPrivateProfileString calls. It records a version number, the language, the unit and the names
 * of the data files. IserOpen reads the version and hands off to the loader that matches it.
 * Program groups and base elements share one file and must be read in the order they were written.
 * The coordinate-system data can also be saved and opened on its own in a separate folder.
 */
using CodeData;
using CoordSystem;
using Language_Interface;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Inspect_Model
{
	public class CWorkSpaceData
	{
		public const string PrgPost = "Program";

		public const string ProStrPost = "ProStr";

		public const string PicPost = "Picture";

		public const string UnitPost = "Unit";

		public const string CADPost = "CADModel";

		public const string CadDataPost = "CadData";

		public const string PcsPost = "Pcs";

		public const string ReportPost = "Report";

		/// <summary>
		/// Suffix of the configuration file: with ProName A, the file is A_Project.pro inside the
		/// project folder.
		/// </summary>
		public const string ProPostfix = "_Project.pro";

		public const string PrgPostfix = "_Program.prg";

		public const string PicPostfix = "_Picture.bmp";

		public const string CADPostfix = "_CAD.sat";

		public const string CadDataPostfix = "_CadData.cadData";

		public const string PcsPostfix = "_PcsManage.pcs";

		public const string ProStrPostfix = "_ProStr.str";

		//新增报告文件
		public const string ReportPostfix = "_Report.rep";

		[DllImport("kernel32")]
		public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

		[DllImport("kernel32")]
		public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		public CProData cProData
		{
			get;
			set;
		}

		public CProGroupList cProGroupList
		{
			get;
			set;
		} = new CProGroupList();

		public CCadData cCadData
		{
			get;
			set;
		} = new CCadData();

		public CPcsManageData cPcsManageData
		{
			get;
			set;
		} = new CPcsManageData();

		public CDatamList cBaseEles
		{
			get;
			set;
		} = new CDatamList();

		public CWorkSpaceData()
		{
		}

		//保存
		public bool IserSave(string ProFolPath, string sProFolName, string ProName, bool bSaveCAD, bool bEnvirSaveCAD, string sCADFileName)
		{
			// sProFolName is not checked. The configuration path is ProFolPath\sProFolName\ProName
			// plus ProPostfix. The program, CAD data and Pcs files go into a Data subfolder, which
			// must already exist.
			if (ProFolPath == null || ProFolPath == "" || ProName == null || ProName == "")
			{
				return false;
			}
			string sProFile = ProFolPath + "\\" + sProFolName;
			string sConfigFile = sProFile + "\\" + ProName + ProPostfix;
			// The old configuration is deleted because profile writes only add or replace keys.
			// Without this step, a key such as Program or ProStr from an earlier save would remain
			// after that data is no longer written.
			if (File.Exists(sConfigFile))
			{
				File.Delete(sConfigFile);
			}
			BinaryFormatter _BinaryFormatter = new BinaryFormatter();
			Stream iStream = null;
			WritePrivateProfileString("Version", "AppVersion", "V1", sConfigFile);
			// IserOpen compares this number with enumWorkSpaceData_Ver.versionNum_201902 and
			// refuses any other value.
			WritePrivateProfileString("Version", "VersionNumber", ((int)enumWorkSpaceData_Ver.versionNum_201902).ToString(), sConfigFile);
			WritePrivateProfileString("Environment", "Language", CPubData.LanguageInterface.CurrentLanguage, sConfigFile);
			WritePrivateProfileString("Environment", UnitPost, CPubData.Unit.ToString(), sConfigFile);
			if (cProData != null)
			{
				// The ProStr file lives in the project folder itself, not in Data, and the loader
				// builds its path the same way.
				WritePrivateProfileString("Environment", ProStrPost, ProName + ProStrPostfix, sConfigFile);
				using (iStream = File.Open(sProFile + "\\" + ProName + ProStrPostfix, FileMode.Create))
				{
					_BinaryFormatter.Serialize(iStream, cProData);
					iStream.Flush();
					iStream.Close();
				}
				iStream = null;
			}
			if (cProGroupList.Count > 0)
			{
				WritePrivateProfileString("FilePath", PrgPost, ProName + PrgPostfix, sConfigFile);
				// cProGroupList and cBaseEles are written back to back into one stream and read
				// back in the same order. When the group list is empty, the key and the file are
				// skipped, and cBaseEles is not written either.
				using (iStream = File.Open(sProFile + "\\Data\\" + ProName + PrgPostfix, FileMode.Create))
				{
					_BinaryFormatter.Serialize(iStream, cProGroupList);
					iStream.Flush();
					_BinaryFormatter.Serialize(iStream, cBaseEles);
					iStream.Flush();
					iStream.Close();
				}
				iStream = null;
			}
			WritePrivateProfileString("FilePath", CadDataPost, ProName + CadDataPostfix, sConfigFile);
			using (iStream = File.Open(sProFile + "\\Data\\" + ProName + CadDataPostfix, FileMode.Create))
			{
				_BinaryFormatter.Serialize(iStream, cCadData);
				iStream.Flush();
				iStream.Close();
			}
			iStream = null;
			WritePrivateProfileString("FilePath", PcsPost, ProName + PcsPostfix, sConfigFile);
			using (iStream = File.Open(sProFile + "\\Data\\" + ProName + PcsPostfix, FileMode.Create))
			{
				_BinaryFormatter.Serialize(iStream, cPcsManageData);
				iStream.Flush();
				iStream.Close();
			}
			iStream = null;
			// The picture file must already exist in the project folder. If it does not, the
			// method returns false after the data files and most keys have already been written.
			if (File.Exists(sProFile + "\\" + ProName + PicPostfix))
			{
				WritePrivateProfileString("FilePath", PicPost, ProName + PicPostfix, sConfigFile);
			}
			else
			{
				return false;
			}
			// With bSaveCAD set, the CAD reference is recorded. SaveCAD=false stores sCADFileName
			// as given. SaveCAD=true stores ProName plus CADPostfix, which the loader later
			// prefixes with the Data folder.
			if (bSaveCAD)
			{
				if (File.Exists(sProFile + "\\Data\\" + ProName + CadDataPostfix))
				{
					if (!bEnvirSaveCAD)
					{
						WritePrivateProfileString("FilePath", "SaveCAD", "false", sConfigFile);
						WritePrivateProfileString("FilePath", CADPost, sCADFileName, sConfigFile);
					}
					else
					{
						WritePrivateProfileString("FilePath", "SaveCAD", "true", sConfigFile);
						WritePrivateProfileString("FilePath", CADPost, ProName + CADPostfix, sConfigFile);
					}
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		//保存坐标系
		public bool SerialSavePcs(string sProFolPath, string sFilterName)
		{
			if (null == sProFolPath || "" == sProFolPath || null == sFilterName || "" == sFilterName)
			{
				return false;
			}
			string sFolPath = sProFolPath + "\\" + sFilterName;
			// OpenWorkSpacePcs reads the same name, PcsPost plus PcsPostfix, inside the same
			// sFilterName folder.
			string sFilePath = sFolPath + "\\" + PcsPost + PcsPostfix;
			if ("" != sFolPath && File.Exists(sFolPath))
			{
				File.Delete(sFolPath);
			}
			BinaryFormatter _BinaryFormatter = new BinaryFormatter();
			Stream iStream = null;
			using (iStream = File.Open(sFilePath, FileMode.Create))
			{
				_BinaryFormatter.Serialize(iStream, cPcsManageData);
				iStream.Flush();
				iStream.Close();
			}
			iStream = null;
			return true;
		}

		//打开版本号 201902 的WorkSpace数据
		private bool OpenWorkSpaceVersionNum201902(string filePath, string ProFilePath, string ProName, ref string sCADFileName, ref string ReportFileName, ref string sInfo)
		{
			BinaryFormatter _BinaryFormatter = new BinaryFormatter();
			_BinaryFormatter.Binder = new CDataBinder();
			Stream iStream = null;
			StringBuilder sb = new StringBuilder(500);

			// A stored language that differs from the current one stops loading before any data
			// file is read. A missing key (count 0) skips the check.
			int count = GetPrivateProfileString("Environment", "Language", "", sb, 500, ProFilePath);
			if (0 < count && CPubData.LanguageInterface.CurrentLanguage != sb.ToString())
			{
				sInfo = "工作区语言不合适，请切换语言后打开";
				ProName = "";
				return false;
			}
			sb = new StringBuilder(500);
			// The default makes a missing key read as mm. Enum.Parse throws if the stored text is
			// not an enumUnit member name.
			count = GetPrivateProfileString("Environment", UnitPost, enumUnit.mm.ToString(), sb, 500, ProFilePath);
			if (0 < count)
			{
				CPubData.Unit = (enumUnit)Enum.Parse(typeof(enumUnit), sb.ToString());
			}

			sb = new StringBuilder(500);
			count = GetPrivateProfileString("Environment", ProStrPost, "", sb, 500, ProFilePath);
			if (0 < count)
			{
				using (iStream = File.Open(filePath + "\\" + sb, FileMode.Open))
				{
					// The as cast yields null when the stream holds another type, so cProData can
					// end up null without any exception.
					cProData = (_BinaryFormatter.Deserialize(iStream) as CProData);
					iStream.Close();
				}
				iStream = null;
			}

			sb = new StringBuilder(500);
			count = GetPrivateProfileString("FilePath", PrgPost, "", sb, 500, ProFilePath);
			if (0 < count)
			{
				using (iStream = File.Open(filePath + "\\Data\\" + sb, FileMode.Open))
				{
					cProGroupList = (_BinaryFormatter.Deserialize(iStream) as CProGroupList);
					cBaseEles = (_BinaryFormatter.Deserialize(iStream) as CDatamList);
					iStream.Close();
				}
				iStream = null;
			}

			sb = new StringBuilder(500);
			count = GetPrivateProfileString("FilePath", CadDataPost, "", sb, 500, ProFilePath);
			if (0 < count)
			{
				// CAD-data and Pcs failures are not fatal. The field is replaced by a new empty
				// object, sInfo records the problem, and loading continues, so the method still
				// returns true.
				try
				{
					iStream = File.Open(filePath + "\\Data\\" + sb, FileMode.Open);
					cCadData = (_BinaryFormatter.Deserialize(iStream) as CCadData);
					iStream.Close();
					iStream = null;
				}
				catch (Exception)
				{
					if (iStream != null) iStream.Close();
					sInfo = "CAD文件读取异常!";
					cCadData = new CCadData();
				}
			}
			sb = new StringBuilder(500);
			count = GetPrivateProfileString("FilePath", PcsPost, "", sb, 500, ProFilePath);
			if (0 < count)
			{
				try
				{
					iStream = File.Open(filePath + "\\Data\\" + sb, FileMode.Open);
					cPcsManageData = (_BinaryFormatter.Deserialize(iStream) as CPcsManageData);
					iStream.Close();
					iStream = null;
				}
				catch (Exception)
				{
					if (iStream != null) iStream.Close();
					sInfo = "坐标系文件读取异常!";
					cPcsManageData = new CPcsManageData();
				}
			}

			sb = new StringBuilder(500);
			string sFlag = "";
			count = GetPrivateProfileString("FilePath", "SaveCAD", "", sb, 500, ProFilePath);

			if (0 < count)
			{
				sFlag = sb.ToString();
			}

			count = GetPrivateProfileString("FilePath", CADPost, "", sb, 500, ProFilePath);
			if (0 < count)
			{
				// Only the exact text false marks an external CAD path that is used as stored. A
				// value of true, or a missing flag, treats the stored value as a file name in the
				// Data folder.
				if ("false" == sFlag)
				{
					sCADFileName = sb.ToString();
				}
				else
				{
					sCADFileName = filePath + "\\Data\\" + sb;
				}
			}

			sb = new StringBuilder(500);
			//新增报告文件
			count = GetPrivateProfileString("FilePath", ReportPost, "", sb, 500, ProFilePath);
			if (0 < count)
			{
				// The report entry is optional; without it, ReportFileName keeps the caller's
				// value.
				ReportFileName = filePath + "\\Data\\" + sb;
			}

			return true;
		}

		//打开坐标系
		public bool OpenWorkSpacePcs(string sProFilePath, string sFilterName, ref string sInfo)
		{
			string sFilePath = "";
			Stream iStream = null;
			BinaryFormatter _BinaryFormatter = new BinaryFormatter();
			_BinaryFormatter.Binder = new CDataBinder();
			StringBuilder sbVersionNumber = new StringBuilder(500);
			string sFolPath = sProFilePath + "\\" + sFilterName;
			try
			{
				// sbVersionNumber is empty at this point, so the name is PcsPost plus PcsPostfix,
				// the same one SerialSavePcs writes.
				sFilePath = sFolPath + "\\" + PcsPost + sbVersionNumber + PcsPostfix;
				if (!File.Exists(sFilePath))
				{
					if (null == cPcsManageData)
					{
						cPcsManageData = new CPcsManageData();
					}
					// A missing file is not an error. Existing data is kept, or an empty object is
					// created if there is none.
					return true;
				}
				cPcsManageData.Reset();
				iStream = File.Open(sFilePath, FileMode.Open);
				cPcsManageData = (_BinaryFormatter.Deserialize(iStream) as CPcsManageData);
				iStream.Close();
				iStream = null;
				return true;
			}
			catch (Exception)
			{
				// Any read failure leaves an empty CPcsManageData and a message in sInfo but still
				// returns true, so callers must check sInfo to detect it.
				if (iStream != null) iStream.Close();
				sInfo = "坐标系文件读取异常!";
				cPcsManageData = new CPcsManageData();
				return true;
			}
		}

		//打开
		public bool IserOpen(string ProFolPath, string sProFolName, string ProName, ref string sCADFileName, ref string ReportFileName, ref string sInfo)
		{
			if (null == ProFolPath || "" == ProFolPath || null == ProName || "" == ProName)
			{
				return false;
			}

			string sProFile = ProFolPath + "\\" + sProFolName;
			string sConfigFile = sProFile + "\\" + ProName + ProPostfix;
			if (File.Exists(sConfigFile))
			{
				StringBuilder sbAppVersion = new StringBuilder(500);
				int count = GetPrivateProfileString("Version", "AppVersion", "", sbAppVersion, 500, sConfigFile);
				if (0 > count)
				{
					return false;
				}
				StringBuilder sbVersionNumber = new StringBuilder(500);
				count = GetPrivateProfileString("Version", "VersionNumber", "", sbVersionNumber, 500, sConfigFile);
				if (0 > count)
				{
					return false;
				}
				// Only version 201902 can be loaded; any other number reports a version mismatch
				// in sInfo.
				int iVersionNumber = CPubData.ToInt(sbVersionNumber.ToString());
				if (iVersionNumber == (int)enumWorkSpaceData_Ver.versionNum_201902)
				{
					// sProFile is the project folder and sConfigFile is the configuration path;
					// the loader resolves data file names against the folder.
					return this.OpenWorkSpaceVersionNum201902(sProFile, sConfigFile, ProName, ref sCADFileName, ref ReportFileName, ref sInfo);
				}
				else
				{
					sInfo = "版本不合适";
					return false;
				}
			}
			else
			{
				sInfo = "工程文件不存在";
				return false;
			}
		}
		private enum enumWorkSpaceData_Ver
		{
			/// <summary>
			/// IserSave writes this value as VersionNumber. Changing it makes IserOpen reject every
			/// workspace saved earlier.
			/// </summary>
			versionNum_201902 = 201902
		}
	}
}
