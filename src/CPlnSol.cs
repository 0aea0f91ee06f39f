/*
 * Keeps a folder path, a name and a list of CModulInfo records. WriteData saves the list with
 * BinaryFormatter to <path>\<name without extension>\<name without extension>.PlnSolData, and
 * ReadData loads it back through a binder that accepts only the module types. WriteSolFile and
 * ReadSolFile store and restore the path and name through CIniFile under the section "Envriment".
 * Set sPlnSolPath and sPlnSolName, directly or through ReadSolFile, before calling WriteData or
 * ReadData. Each of these three methods uses the same rule to strip the extension from the name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Inspect_Model
{
    public class CPlnSol
    {
        public string sPlnSolPath { get; set; }         = "";
        public string sPlnSolName { get; set; }         = "";
        /// <summary>
        /// ReadData first clears this list and then, on success, replaces it with a new list.
        /// References taken earlier therefore end up holding an emptied list.
        /// </summary>
        public List<CModulInfo> lModulInfo              = new List<CModulInfo>();

        /// <summary> 只允许方案数据中出现的类型 </summary>
        private sealed class CPlnSolBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the recorded type name. For an array it checks the element type, so the
            /// arrays behind the allowed lists pass as well. Only the two module classes and their
            /// lists are accepted. Anything else, including a name that does not resolve, throws
            /// SerializationException, which stops Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type cType  = Type.GetType(typeName + ", " + assemblyName);
                Type cCheck = (cType != null && cType.IsArray) ? cType.GetElementType() : cType;
                if (cCheck == typeof(List<CModulInfo>) || cCheck == typeof(CModulInfo)
                    || cCheck == typeof(List<CModulData>) || cCheck == typeof(CModulData))
                {
                    return cType;
                }
                throw new SerializationException("不允许的类型: " + typeName);
            }
        }

        /// <summary>
        /// Cuts the name at its last dot, but only when that dot is not the first character.
        /// "Part1.PlnSol" gives "Part1", "a.b.c" gives "a.b", and ".cfg" stays ".cfg".
        /// </summary>
        public string GetOnlySolName()
        {
            string sSolName = sPlnSolName;
            int nIndex      =   sPlnSolName.LastIndexOf(".");
            if( nIndex > 0 )
            {
                sSolName    = sPlnSolName.Substring( 0, nIndex );
            }
            return sSolName;
        }
        /// <summary>
        /// Returns false when the path is null or the name is empty. Otherwise it builds the folder
        /// from the path plus the stripped name and creates the folder when it is missing.
        /// </summary>
        public bool WriteData()
        {

            if (sPlnSolPath == null || "" == sPlnSolName)
            {
                return false;
            }
            string sSolName = sPlnSolName;
            int nIndex      =   sPlnSolName.LastIndexOf(".");
            if( nIndex > 0 )
            {
                sSolName    = sPlnSolName.Substring( 0, nIndex );
            }

            //判断目录是否存在 递归创建目录，存在也不创建
            string sSolFolder = sPlnSolPath + "\\" + sSolName;
            if (!Directory.Exists(sSolFolder))
            {
                Directory.CreateDirectory(sSolFolder);
            }

            string sFullPath = sSolFolder + "\\" + sSolName + ".PlnSolData";
            Stream fStream          = null;
            BinaryFormatter binFormat = new BinaryFormatter();
            // FileMode.Create truncates an existing file, so each save replaces the previous one
            // completely.
            using (fStream = File.Open(sFullPath, FileMode.Create))
            {
                binFormat.Serialize(fStream, lModulInfo);
                fStream.Flush();
                fStream.Close();
            }
            fStream = null;
            return true;
        }

        /// <summary>
        /// Returns false for a null path or an empty name. It returns true with an empty list when
        /// the folder does not exist, which counts as nothing saved yet. It returns false when the
        /// folder exists but the data file does not. Here a path ending in a backslash is joined
        /// without adding another one.
        /// </summary>
        public bool ReadData()
        { 
            if (sPlnSolPath == null || "" == sPlnSolName)
            {
                return false;
            }
            string sSolName = sPlnSolName;
            int nIndex      =   sPlnSolName.LastIndexOf(".");
            if( nIndex > 0 )
            {
                sSolName    = sPlnSolName.Substring( 0, nIndex );
            }

            //用于读取和存储数据  
            string sSolFolder = "";
            if (sPlnSolPath.EndsWith("\\"))
            {
                sSolFolder = sPlnSolPath + sSolName;
            }
            else
            {
                sSolFolder = sPlnSolPath + "\\" + sSolName;
            }

            // Cleared before the folder and file checks, so every later return leaves the list
            // empty unless deserialization succeeds. An exception from Deserialize also leaves it
            // empty.
            lModulInfo.Clear();

            //判断目录是否存在
            if (!Directory.Exists(sSolFolder))
            {
                return true;
            }
            string sFullPath        = sSolFolder + "\\" + sSolName + ".PlnSolData";
            if( !File.Exists(sFullPath ))
            {
                return false;
            }
            Stream fStream          = null;
            BinaryFormatter binFormat = new BinaryFormatter();
            // The binder must be set before Deserialize, so that stored data can only produce the
            // module types.
            binFormat.Binder = new CPlnSolBinder();
            using (fStream = File.Open(sFullPath, FileMode.Open))
            {
                // The file must hold a List<CModulInfo> at its root; any other root type fails
                // this cast.
                lModulInfo = (List<CModulInfo>)binFormat.Deserialize(fStream);
                fStream.Close();
            }
            fStream = null;
            return true;
        }
        /// <summary>
        /// Returns -1 when the argument is null, empty or names a missing file. Otherwise it
        /// overwrites both members with the stored values and returns 0. Both reads pass "" as the
        /// fallback argument.
        /// </summary>
        public int ReadSolFile(string sPathName)
        {
            if (sPathName == null || "" == sPathName)
            {
                return -1;
            }
            if (!File.Exists(sPathName))
            {
                return -1;
            }

            CIniFile myIniFile = new CIniFile(sPathName);
            string strSection = "Envriment";
            string strKey = "";

            strKey = "sPlnSolPath";
            sPlnSolPath = myIniFile.ReadIniFile(strSection, strKey, "");
            strKey = "sPlnSolName";
            sPlnSolName = myIniFile.ReadIniFile(strSection, strKey, "");

            return 0;
        }

        /// <summary>构造方法</summary>
        /// <param> 无 </param>
        /// <returns></returns>
        /// <retval></retval>
        /// <example>用于初始化该类。</example>
        public CPlnSol()
        { }

        /// <summary>
        /// Returns -1 for a null path or an empty name. The settings go to
        /// &lt;sPath&gt;\&lt;stripped name&gt;.PlnSol; for example sPath "Sol" with sName "A.x"
        /// writes "Sol\A.PlnSol". The stored path is the member sPlnSolPath, not the sPath
        /// argument.
        /// </summary>
        public int WriteSolFile(string sPath,string sName)
        {
            if (sPath == null || "" == sName)
            {
                return -1;
            }

            string sSolName = sName;
            int nIndex      =   sName.LastIndexOf(".");
            if( nIndex > 0 )
            {
                sSolName    = sName.Substring( 0, nIndex );
            }

            //用于读取和存储数据  
            string sSolFolder = sPath + "\\" + sSolName + ".PlnSol";

            //判断目录是否存在 递归创建目录，存在也不创建
            if (!Directory.Exists(sPath))
            {
                Directory.CreateDirectory(sPath);
            }

            CIniFile myIniFile = new CIniFile( sSolFolder );
            string strSection = "Envriment";
            string strKey = "";

            strKey = "sPlnSolPath";
            myIniFile.WriteIniFile(strSection, strKey, sPlnSolPath);
            strKey = "sPlnSolName";
            // The name is stored with its extension, as ReadData and GetOnlySolName cut it off.
            myIniFile.WriteIniFile(strSection, strKey, sName );
            return 0;
        }

    }
}
