/*
 * Base class for tool strip settings: tool type, visibility, location and DefLoc. CopyTo copies
 * these fields, and subclasses such as CAutoToolStrip extend it with their own. Serialization
 * writes a version tag that the reader uses to decide which fields the stream contains.
 */
using System;
using System.Drawing.Design;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable()]
    public class CToolStripBase : ISerializable
    {
        /// <summary>
        /// 202612 adds DefLoc to the 201902 fields; new data is always written with 202612.
        /// </summary>
        private enum enumToolStripBase_Ver { versionNum_201902 = 201902, versionNum_202612 = 202612 };
        public Inspect_Model.enumToolStripType toolType { get; set; }
        public bool Visible { get; set; } = true;
        public System.Drawing.Point Loc { get; set; } = new System.Drawing.Point(0, 0);
        public int DefLoc { get; set; }
        public CToolStripBase()
        {
        }

        public virtual bool CopyTo(CToolStripBase cTool)
        {
            cTool.toolType = this.toolType;
            cTool.Visible = this.Visible;
            // A new Point built from X and Y; Point is a value type, so this gives the same result
            // as assigning Loc directly.
            cTool.Loc = new System.Drawing.Point(this.Loc.X, this.Loc.Y);
            cTool.DefLoc = DefLoc;
            return true;
        }

        #region 序列化、反序列化支持信息
        //构造函数，反序列化支持
        protected CToolStripBase(SerializationInfo info, StreamingContext context)
        {
            var Ver = info.GetValue("enumToolStripBase_Ver", typeof(enumToolStripBase_Ver));
            if (Ver != null)
            {
                switch (((enumToolStripBase_Ver)Ver))
                {
                    // Newer data reads DefLoc and then jumps to the older case for the shared
                    // fields; data tagged 201902 has no DefLoc, which then stays 0. Any other tag
                    // reads nothing, leaving Visible true and Loc at (0, 0).
                    case Inspect_Model.CToolStripBase.enumToolStripBase_Ver.versionNum_202612:
                        DefLoc = (int)info.GetValue("DefLoc", typeof(int));
                        goto case Inspect_Model.CToolStripBase.enumToolStripBase_Ver.versionNum_201902;
                    case Inspect_Model.CToolStripBase.enumToolStripBase_Ver.versionNum_201902:
                        toolType = (enumToolStripType)info.GetValue("toolType", typeof(enumToolStripType));
                        Visible = (bool)info.GetValue("Visible", typeof(bool));
                        Loc = (System.Drawing.Point)info.GetValue("Loc", typeof(System.Drawing.Point));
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
            info.AddValue("enumToolStripBase_Ver", enumToolStripBase_Ver.versionNum_202612);
            info.AddValue("DefLoc", DefLoc);
            info.AddValue("toolType", toolType);
            info.AddValue("Visible", Visible);
            info.AddValue("Loc", Loc);
        }
        #endregion
    }
}
