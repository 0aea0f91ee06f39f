/*
 * Holds UI style settings (tool strip layout, hot keys and three display flags) and stores them in
 * a project folder with BinaryFormatter. IserSave writes the whole object through GetObjectData.
 * IserOpen reads the file back through the protected constructor with a CDataBinder and copies the
 * result into the current instance with CopyFrom. The nested CToolStripList and CHotKeysList
 * objects are serialized with their own version tags inside this one.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Inspect_Model
{
    /// <summary>
    /// UI样式参数
    /// </summary>
    [Serializable()]
    
    public class CFormStyle:ISerializable
    {
        /// <summary>
        /// The only version the reader handles; data tagged with any other value leaves all
        /// properties at their defaults.
        /// </summary>
        private enum enumFormStyle_Ver { versionNum_201902 =201902};              //工具版本
        public CToolStripList cToolStripList { get; set; } = new CToolStripList();     //工具栏布局
        public bool bShowMeasurePointDig { get; set; } = true;
        public bool bShowStateInfo { get; set; }                           //是否显示状态栏信息
        public bool bShowElectordLonly { get; set; } = true;             //是否显示单体绘制
        public CHotKeysList cHotKeys { get; set; } = new CHotKeysList();//快捷键

        //无参数构造函数，序列化文件中设为初始值
        public CFormStyle()
        {
        }
        /// <summary>
        /// File names inside the project folder: the file named by sOldVersionName is only deleted
        /// on save, while loading reads only sCurrentVersionName.
        /// </summary>
        public const string sOldVersionName = "resource_FormStyle.fs";
        public const string sCurrentVersionName = "2020BaseVersionFormStyle.fs";
        public const string FormStylefix = "_FormStyle.fs";

        #region 序列化、反序列化支持信息
        //构造函数，反序列化支持
        protected CFormStyle(SerializationInfo info, StreamingContext context)
        {
            //以下为版本信息，用于每次修改参数后的读取后赋初值
           var Ver = info.GetValue("enumFormStyle_Ver", typeof(enumFormStyle_Ver));
            // Property initializers run before this body, so an unknown version still yields a new
            // tool strip list, new hot keys and the default flags.
            if (Ver != null)
            {
                
                switch (((enumFormStyle_Ver)Ver))
                {
                    case enumFormStyle_Ver.versionNum_201902:

                        cToolStripList = (CToolStripList)info.GetValue("cToolStripList", typeof(CToolStripList));
                        bShowMeasurePointDig = (bool)info.GetValue("bShowMeasurePointDig", typeof(bool));
                        bShowStateInfo = (bool)info.GetValue("bShowStateInfo", typeof(bool));
                        bShowElectordLonly = (bool)info.GetValue("bShowElectordLonly", typeof(bool));
                        cHotKeys =  (CHotKeysList)info.GetValue("cHotKeys", typeof(CHotKeysList)) ;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 对象数据序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumFormStyle_Ver", enumFormStyle_Ver.versionNum_201902);
            info.AddValue("cToolStripList", cToolStripList);
            // The write order differs from the read order, which does not matter because values
            // are fetched by key, not by position.
            info.AddValue("cHotKeys", cHotKeys);
            info.AddValue("bShowMeasurePointDig", bShowMeasurePointDig);
            info.AddValue("bShowStateInfo", bShowStateInfo);
            info.AddValue("bShowElectordLonly", bShowElectordLonly);
        }
        #endregion
        /// <summary>
        /// 参数保存
        /// </summary>
        /// <param name="ProName"></param>
        /// <returns></returns>
        public bool IserSave(string ProFolPath,string ProName)
        {
            // A null or empty folder or project name makes the save return false without touching
            // the disk; the non-short-circuit | still evaluates every comparison.
            if ((ProFolPath == null) | (ProFolPath == "") | (ProName == null) | (ProName == ""))
                return false;
            Stream ProfileStream = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ProfileFormatObj = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // Example: folder F and project A give F\A\2020BaseVersionFormStyle.fs. The project
            // subfolder must already exist, because only the file is created.
            string sFilePath = ProFolPath + "\\" + ProName + "";
            string Old = sFilePath + "\\" + sOldVersionName;
            string shows = sFilePath + "\\" + sCurrentVersionName;
            // Both files are removed first, so after a save only the current name remains.
            // Exceptions from deleting, opening or serializing are not caught here and reach the
            // caller.
            if (System.IO.File.Exists(Old))
                System.IO.File.Delete(Old);
            if (System.IO.File.Exists(shows))
                System.IO.File.Delete(shows);
            ProfileStream = System.IO.File.Open(shows, System.IO.FileMode.Create);
            ProfileFormatObj.Serialize(ProfileStream, this);
            ProfileStream.Flush();
            ProfileStream.Close();
            return true;
        }

        /// <summary>
        /// 参数打开
        /// </summary>
        /// <param name="ProName"></param>
        /// <returns></returns>
        public bool IserOpen(string ProFolPath, string ProName)
        {
            if ((ProFolPath == null) | (ProFolPath == "") | (ProName == null) | (ProName == ""))
                return false;
            Stream ProfileStream = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ProfileFormatObj = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            // The binder maps the type names stored in the file to types before the objects are
            // created.
            ProfileFormatObj.Binder = new CDataBinder();
            string shows = ProFolPath + "\\" + ProName + "\\" + sCurrentVersionName;

            if (System.IO.File.Exists(shows))
            {
                try
                {
                    ProfileStream = System.IO.File.Open(shows, System.IO.FileMode.Open);
                    // If the file holds something other than a CFormStyle, as yields null and
                    // CopyFrom throws, which lands in the catch and returns false. A read error in
                    // Deserialize also returns false before this object is changed.
                    CFormStyle cFormStyle = ProfileFormatObj.Deserialize(ProfileStream) as CFormStyle;
                    this.CopyFrom(cFormStyle);
                    ProfileStream.Close();
                }
                catch (Exception)
                {
                    if (ProfileStream != null)
                        ProfileStream.Close();
                    return false;
                }
                return true;
            }

            // A missing file returns false and keeps the current settings.
            return false;
        }


        /// <summary>
        /// Flags and hot keys are copied, the hot keys through GetHotKeyClass. The tool strip list
        /// is assigned by reference, so this object and the source then share one list.
        /// </summary>
        public void CopyFrom(CFormStyle cFormStyle)
        {
            
            this.bShowElectordLonly = cFormStyle.bShowElectordLonly;
            this.bShowMeasurePointDig = cFormStyle.bShowMeasurePointDig;
            this.bShowStateInfo = cFormStyle.bShowStateInfo;
            this.cHotKeys = GetHotKeyClass(cFormStyle.cHotKeys);
            this.cToolStripList = cFormStyle.cToolStripList;
        }
        /// <summary>
        /// A null hot key list becomes a newly constructed CHotKeysList, so loading never leaves
        /// cHotKeys null.
        /// </summary>
        CHotKeysList GetHotKeyClass(object hotKey)
        {
            if (hotKey == null)
                return new CHotKeysList();
            else
                return (hotKey as CHotKeysList).Copy();

        }
        
    }
}
