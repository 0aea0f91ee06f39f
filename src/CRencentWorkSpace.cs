/*
 * Records one recently used workspace by its full path. It splits the path into the last component
 * (sProName), the parent folder's name (sProFolderName), that folder's parent path
 * (sProFolderPath) and the parent path of the whole entry (sShowPath). Alternatively the three
 * parts can be given and joined with backslashes. The five strings are copied by CopyTo and saved
 * through ISerializable with a version tag.
 */
using System;
using System.Runtime.Serialization;
namespace Inspect_Model
{
    [Serializable()]
    public class CRencentWorkSpace : ISerializable
    {
        public enum enumCRencentWorkSpace_Ver
        {
            versionNum_201902 = 201902
        }
        public string sProName { get; set; }            = "";
        public string sProFolderPath { get; set; }      = "";
        public string sProFolderName { get; set; }      = "";
        public string sShowPath { get; set; }           = "";
        public string sFullPath { get; set; }           = "";
        /// <summary>
        /// Example: "A\B\C\proj" gives sShowPath "A\B\C", sProName "proj", sProFolderName "C" and
        /// sProFolderPath "A\B". The path needs at least two backslashes, otherwise a Substring
        /// call gets -1 and throws ArgumentOutOfRangeException. A trailing backslash leaves
        /// sProName empty.
        /// </summary>
        public CRencentWorkSpace(string fullPath)
        {
            int len = fullPath.Length;
            this.sShowPath          = fullPath.Substring(0, fullPath.LastIndexOf('\\'));
            this.sProName           = fullPath.Substring(fullPath.LastIndexOf('\\') + 1, len - fullPath.LastIndexOf('\\') - 1);

            this.sProFolderName     = sShowPath.Substring(sShowPath.LastIndexOf('\\') + 1);
            this.sFullPath          = fullPath;

            this.sProFolderPath     = sShowPath.Substring(0, sShowPath.LastIndexOf('\\'));
        }

        /// <summary>
        /// Joins the parts with single backslashes and does not trim separators, so a folder path
        /// ending in "\" produces a doubled separator in sFullPath and sShowPath.
        /// </summary>
        public CRencentWorkSpace(string ProFolderPath, string ProFolderName, string ProName)
        {
            this.sProFolderPath     = ProFolderPath;
            this.sProFolderName     = ProFolderName;
            this.sProName           = ProName;

            this.sFullPath          = ProFolderPath+"\\"+ProFolderName + "\\" + sProName;
            this.sShowPath          = ProFolderPath+"\\"+ProFolderName;

        }
        /// <summary>
        /// Leaves all five strings at "", which the list's path comparisons can handle.
        /// </summary>
        public CRencentWorkSpace()
        {
        }
        /// <summary>
        /// Copies all five strings and always returns true. The target must not be null.
        /// </summary>
        public bool CopyTo(CRencentWorkSpace cRencentWork)
        {
            cRencentWork.sFullPath = this.sFullPath;
            cRencentWork.sProFolderName = this.sProFolderName;
            cRencentWork.sProName = this.sProName;
            cRencentWork.sProFolderPath = this.sProFolderPath;
            cRencentWork.sShowPath = this.sShowPath;
            return true;
        }


        #region 序列化函数
        /// <summary>
        /// For version 201902 reads the five strings. Any other tag leaves them at "".
        /// </summary>
        protected CRencentWorkSpace(SerializationInfo info, StreamingContext context)
        {
            //序列化函数
            object cCheckVer = info.GetValue("enumCRencentWorkSpace_Ver", typeof(enumCRencentWorkSpace_Ver));
            if (cCheckVer != null)
            {
                switch ((enumCRencentWorkSpace_Ver)cCheckVer)
                {
                    case enumCRencentWorkSpace_Ver.versionNum_201902:
                        sShowPath       = (string)info.GetValue("sShowPath", typeof(string));
                        sProFolderPath  = (string)info.GetValue("sProFolderPath", typeof(string));
                        sProName        = (string)info.GetValue("sProName", typeof(string));
                        sProFolderName  = (string)info.GetValue("sProFolderName", typeof(string));
                        sFullPath       = (string)info.GetValue("sFullPath", typeof(string));
                        break;
                }
            }
        }

        /// <summary>
        /// Trims sProName and sProFolderName on the live object before writing, so saving changes
        /// this instance. sFullPath and sShowPath are not trimmed, so they can still hold spaces
        /// that the parts no longer have.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            sProName = sProName.Trim();
            sProFolderName = sProFolderName.Trim();
            info.AddValue("enumCRencentWorkSpace_Ver", enumCRencentWorkSpace_Ver.versionNum_201902);
            info.AddValue("sProFolderPath", sProFolderPath);
            info.AddValue("sShowPath", sShowPath);
            info.AddValue("sProName", sProName);
            info.AddValue("sProFolderName", sProFolderName);
            info.AddValue("sFullPath", sFullPath);

        }
        #endregion
    }
}
