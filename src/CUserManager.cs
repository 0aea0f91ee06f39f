/*
 * Keeps the user list and the set of functions visible to users, and saves or loads both to one
 * binary file inside a project folder. Saving writes Users and then AllUserFunList into the same
 * stream, so loading must read them back in that order. Loading resolves types through CDataBinder
 * and replaces both properties with copies of what was read. GetUser searches whichever list is
 * currently held.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Inspect_Model
{
    public class CUserManager
    {
        public const string sOldVersionName = "";
        public const string sCurrentVersionName = "2020BaseVersionUser.us";

        /// <summary>
        /// These are static and not readonly, so any code can change these defaults at run time.
        /// </summary>
        public static string sTopDefUserName = "Admin";
        public static string sTopDefPassword = "123456";
        public static string sTopSuperPassword = "#123456";
        public CUsers Users { get; set; } = new CUsers();       // 用户
        public CAllUserFunList AllUserFunList { get; set; } = new CAllUserFunList(); //全部用户可见功能集合

        private enum enumUserManager_Ver
        {
            versionNum_201902 = 201902,
        }

        public CUserManager() { }

        /// <summary>
        /// Linear scan that returns the first user whose sUsername is exactly equal
        /// (case-sensitive), or null when none matches or Users is empty.
        /// </summary>
        public CUserBase GetUser(string username)
        {
            for (int i = 0; i < this.Users.Count; i++)
            {
                if (this.Users[i].sUsername == username) { return this.Users[i]; }
            }
            return null;
        }

        /// <summary>
        /// Returns false without touching the disk when either path part is null or empty, and
        /// otherwise returns true after writing.
        /// </summary>
        public bool IserSave(string ProFolPath, string ProName)
        {
            if (ProFolPath == null || ProFolPath == "" || ProName == null || ProName == "")
            {
                return false;
            }
            Stream fWrite = null;
            BinaryFormatter b = new BinaryFormatter();
            // For example, "D:\P" and "Job" give "D:\P\Job\2020BaseVersionUser.us".
            string sFileName = ProFolPath + "\\" + ProName;
            string sFile_Old = sFileName + "\\" + sOldVersionName;
            string sFile = sFileName + "\\" + sCurrentVersionName;
            if (File.Exists(sFile_Old))
            {
                File.Delete(sFile_Old);
            }
            if (File.Exists(sFile))
            {
                File.Delete(sFile);
            }
            fWrite = File.Open(sFile, FileMode.Create);
            b.Serialize(fWrite, this.Users);
            fWrite.Flush();
            // The second object follows the first in the same stream, which is the order IserOpen
            // reads it back in.
            b.Serialize(fWrite, this.AllUserFunList);
            fWrite.Flush();
            fWrite.Close();
            return true;
        }
        public bool IserOpen(string ProFolPath, string ProName)
        {
            if (ProFolPath == null || ProFolPath == "" || ProName == null || ProName == "")
            {
                return false;
            }
            Stream fWrite = null;
            BinaryFormatter b = new BinaryFormatter();
            b.Binder = new CDataBinder();
            string sFileName = ProFolPath + "\\" + ProName;
            string sFile = sFileName + "\\" + sCurrentVersionName;
            // A missing file returns false and leaves both current properties unchanged.
            if (File.Exists(sFile))
            {
                try
                {
                    fWrite = File.Open(sFile, FileMode.Open);
                    // If this read fails, the catch returns false with Users unchanged; if the
                    // next read fails, Users has already been replaced.
                    this.Users = GetUserClass(b.Deserialize(fWrite));
                    this.AllUserFunList = GetFunctionClass(b.Deserialize(fWrite));

                    fWrite.Close();
                }
                catch (Exception)
                {
                    if (fWrite != null) { fWrite.Close(); }
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null read yields an empty list, and any other result is cast and copied.
        /// </summary>
        private CUsers GetUserClass(object user)
        {
            if (user == null) { return new CUsers(); }
            return (user as CUsers).Copy();
        }
        private CAllUserFunList GetFunctionClass(object functions)
        {
            if (functions == null) { return new CAllUserFunList(); }
            return (functions as CAllUserFunList).Copy();
        }
    }
}
