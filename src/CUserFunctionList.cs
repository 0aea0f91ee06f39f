/*
 * Holds the function entries granted to one user level as a flat list whose ParentName links form
 * a tree. Enable states are changed by name and pushed down to all descendants by recursive
 * ParentName matching. The data travels two ways. Inside CAllUserFunList it goes through
 * ISerializable with a version tag. Through SaveUser and IserOpen, the level and the list are
 * written and read as two separate BinaryFormatter objects in a fixed file under a project folder.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Inspect_Model
{
    [Serializable]
    public class CUserFunctionList : ISerializable
    {
        public enumUserLevel eUserLevel;
        public const string sOldVersionPower = "";
        /// <summary>
        /// File name under ProFolPath\ProName that SaveUser writes and IserOpen reads. Renaming it
        /// hides previously saved files from IserOpen.
        /// </summary>
        public const string sCurrentVersionPower = "2020BaseVersionCustomPower.us";
        public CUserFunctionList(enumUserLevel Level)
        {
            DefaultData(Level);

        }

        public List<CFunction> cFunList = new List<CFunction>();
        #region function操作

        //默认值构造函数
        public void DefaultData(enumUserLevel Level)
        {
            cFunList.Clear();
            eUserLevel = Level;
        }
        //获取单个功能
        public CFunction this[int index]
        {
            get
            {
                return cFunList[index];
            }
        }

        //功能数量获取
        public int Count
        {
            get { return cFunList.Count; }
        }
        //添加
        public void Add(CFunction cFunction)
        {
            cFunList.Add(cFunction);
        }
        //删除
        public void Remove(CFunction cFunction)
        {
            cFunList.Remove(cFunction);
        }

        //删除
        public void RemoveAt(int index)
        {
            cFunList.RemoveAt(index);
        }
        //清空所有
        public void Clear()
        {
            cFunList.Clear();
        }

        //拷贝到
        public bool CopyTo(CUserFunctionList funList)
        {
            if (funList == null)
            {
                return false;
            }
            // The target's own entries are cleared first, so it ends up with exactly copies of
            // this list. Its eUserLevel is left unchanged.
            funList.Clear();
            for (int i = 0; i < cFunList.Count; i++)
            {

                funList.Add(cFunList[i].Copy());
            }
            return true;
        }

        //拷贝
        public CUserFunctionList Copy()
        {
            CUserFunctionList ThisObj = new CUserFunctionList(eUserLevel);
            ThisObj.Clear();

            for (int i = 0; i < cFunList.Count; i++)
            {

                // Entries are deep-copied with CFunction.Copy so the copy can be edited
                // independently.
                ThisObj.Add(cFunList[i].Copy());
            }
            return ThisObj;

        }


        //获取该项对应的功能
        public CFunction GetTheFunction(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            for (int i = 0; i < cFunList.Count; i++)
            {
                // Returns the first entry whose Name matches exactly; later entries with the same
                // name are never reached.
                if (cFunList[i].Name == name)
                {
                    return cFunList[i];
                }
            }
            return null;
        }

        //设置该节点及其子节点的是否可用属性
        public bool SetSomeFunctionsUsable(string name, enumFunUseState IsAble)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            for (int i = 0; i < cFunList.Count; i++)
            {
                // Every entry with this name is updated, not only the first, and each match starts
                // the descendant walk. The method returns true even when nothing matches.
                if (cFunList[i].Name == name)
                {
                    cFunList[i].FunUseState = IsAble;
                    SetUsableByParentName(name, IsAble);
                }
            }
            return true;
        }

        //根据父名称,设置属性
        public bool SetUsableByParentName(string ParentName, enumFunUseState IsAble)
        {
            if (string.IsNullOrEmpty(ParentName))
            {
                return false;
            }
            for (int i = 0; i < cFunList.Count; i++)
            {
                if (cFunList[i].ParentName == ParentName)
                {
                    cFunList[i].FunUseState = IsAble;
                    // Recursing with the child's Name reaches grandchildren and deeper. For
                    // example, if A is the parent of B and B is the parent of C, setting A updates
                    // B here and C in the nested call. The walk keeps no visited set, so it relies
                    // on the parent links containing no cycle.
                    SetUsableByParentName(cFunList[i].Name, IsAble);
                }
            }
            return true;
        }
        #endregion

        #region 流水化操作


        enum enumUserFunctionList_Ver
        {
            /// <summary>
            /// Stored tag checked by the deserialization constructor. On a mismatch, eUserLevel
            /// stays at its default value and cFunList stays empty.
            /// </summary>
            versionNum_201902 = 1, //201902版本
        };


        protected CUserFunctionList(SerializationInfo info, StreamingContext context)
        {
            object obj = info.GetValue("enumUserFunctionList_Ver", typeof(enumUserFunctionList_Ver));
            if (obj != null)
            {
                enumUserFunctionList_Ver ver = (enumUserFunctionList_Ver)obj;
                if (ver == enumUserFunctionList_Ver.versionNum_201902)
                {
                    eUserLevel = (enumUserLevel)info.GetValue("eUserLevel", typeof(enumUserLevel));
                    cFunList = (List<CFunction>)info.GetValue("cFunList", typeof(List<CFunction>));
                }
            }
        }


        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("enumUserFunctionList_Ver", enumUserFunctionList_Ver.versionNum_201902);
            info.AddValue("eUserLevel", eUserLevel);
            info.AddValue("cFunList", cFunList);
        }
        public bool SaveUser(string ProFolPath, string ProName)
        {
            // Both names are required. The target is ProFolPath\ProName\ followed by
            // sCurrentVersionPower, and that folder must already exist because File.Open does not
            // create directories.
            if (null == ProFolPath || ProFolPath == "" || ProName == null || ProName == "")
            {
                return false;
            }
            Stream iStream = null;
            BinaryFormatter _BinaryFormatter = new BinaryFormatter();
            string sNewFile = "";
            string sProFile = ProFolPath + "\\" + ProName;
            string sProBackFile = sProFile + "\\" + sOldVersionPower;
            string sProUsPower = sProFile + "\\" + sCurrentVersionPower;
            if (System.IO.File.Exists(sProBackFile))
            {
                System.IO.File.Delete(sProBackFile);
            }
            if (System.IO.File.Exists(sProUsPower))
            {
                System.IO.File.Delete(sProUsPower);
            }

            sNewFile = sProFile + "\\" + sCurrentVersionPower;
            iStream = System.IO.File.Open(sNewFile, FileMode.Create);
            // The level is written before the list as two independent objects. IserOpen
            // deserializes them in the same order, so the two methods must change together.
            _BinaryFormatter.Serialize(iStream, eUserLevel);
            iStream.Flush();
            _BinaryFormatter.Serialize(iStream, cFunList);
            iStream.Flush();
            iStream.Close();
            return true;
        }

        public bool IserOpen(string ProFolPath, string ProName)
        {
            if (null == ProFolPath || ProFolPath == "" || ProName == null || ProName == "")
            {
                return false;
            }
            BinaryFormatter _BinaryFormatter = new BinaryFormatter();
            // CDataBinder is installed to resolve type names while the two objects are read.
            _BinaryFormatter.Binder = new CDataBinder();
            string sProFile = ProFolPath + "\\" + ProName;
            string sNewFile = sProFile + "\\" + sCurrentVersionPower;
            if (System.IO.File.Exists(sNewFile))
            {
                Stream iStream = System.IO.File.Open(sNewFile, FileMode.Open);
                eUserLevel = (enumUserLevel)_BinaryFormatter.Deserialize(iStream);
                cFunList = (List<CFunction>)_BinaryFormatter.Deserialize(iStream);
                iStream.Close();
                return true;
            }
            // A missing file returns false and leaves the current level and list untouched.
            return false;

        }
        #endregion
    }
}
