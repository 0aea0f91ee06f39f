/*
 * Tool strip settings that add thirteen element flags, all true by default, to the type,
 * visibility and location data of CToolStripBase. CopyTo and binary serialization both handle the
 * base part first and then the flags. The serialized data carries this class's own version tag
 * next to the base class tag, so each level is read according to its own version.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable()]
    public class CAutoToolStrip : CToolStripBase
    {
        /// <summary>
        /// Version tag written under the key enumAutoToolStrip_Ver; 201902 is the only layout the
        /// reader knows.
        /// </summary>
        private enum enumAutoToolStrip_Ver { versionNum_201902 = 201902 };
        public bool bElePoint { get; set; } = true;
        public bool bEleLine { get; set; } = true;
        public bool bEleCircle { get; set; } = true;
        public bool bEleArc { get; set; } = true;
        public bool bEleEllipse { get; set; } = true;
        public bool bEleRect { get; set; } = true;
        public bool bEleSlot { get; set; } = true;
        public bool bElePlane { get; set; } = true;
        public bool bEleCylinder { get; set; } = true;
        public bool bEleCone { get; set; } = true;
        public bool bEleSphere { get; set; } = true;
        public bool bEleTorus { get; set; } = true;
        public bool bEleEdgePoint { get; set; } = true;
        public CAutoToolStrip()
        {
        }
        /// <summary>
        /// The target is expected to be a CAutoToolStrip. The flags are copied only if the base
        /// copy reports success, which the base implementation always does, and the method returns
        /// true either way.
        /// </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            CAutoToolStrip cTool = tool as CAutoToolStrip;
            if (base.CopyTo(cTool))
            {
                cTool.bElePoint = this.bElePoint;
                cTool.bEleLine = this.bEleLine;
                cTool.bEleCircle = this.bEleCircle;
                cTool.bEleArc = this.bEleArc;
                cTool.bEleEllipse = this.bEleEllipse;
                cTool.bEleRect = this.bEleRect;
                cTool.bEleSlot = this.bEleSlot;
                cTool.bElePlane = this.bElePlane;
                cTool.bEleCylinder = this.bEleCylinder;
                cTool.bEleCone = this.bEleCone;
                cTool.bEleSphere = this.bEleSphere;
                cTool.bEleTorus = this.bEleTorus;
                cTool.bEleEdgePoint = this.bEleEdgePoint;
            }
            return true;
        }
        #region 序列化、反序列化支持信息
        //构造函数，反序列化支持
        protected CAutoToolStrip(SerializationInfo info, StreamingContext context):base(info, context)
        {
            // The base constructor has already restored the shared fields. A 201902 tag restores
            // all thirteen flags; any other tag reads nothing and leaves every flag at its
            // initializer value of true.
            var Ver = info.GetValue("enumAutoToolStrip_Ver", typeof(enumAutoToolStrip_Ver));
            if (Ver != null)
            {
                switch (((enumAutoToolStrip_Ver)Ver))
                {
                    case Inspect_Model.CAutoToolStrip.enumAutoToolStrip_Ver.versionNum_201902:
                        // Keys must match those written in GetObjectData exactly; a key missing
                        // from the stream makes GetValue throw.
                        bElePoint = (bool)info.GetValue("bElePoint", typeof(bool));
                        bEleLine = (bool)info.GetValue("bEleLine", typeof(bool));
                        bEleCircle = (bool)info.GetValue("bEleCircle", typeof(bool));
                        bEleArc = (bool)info.GetValue("bEleArc", typeof(bool));
                        bEleEllipse = (bool)info.GetValue("bEleEllipse", typeof(bool));
                        bEleRect = (bool)info.GetValue("bEleRect", typeof(bool));
                        bEleSlot = (bool)info.GetValue("bEleSlot", typeof(bool));
                        bElePlane = (bool)info.GetValue("bElePlane", typeof(bool));
                        bEleCylinder = (bool)info.GetValue("bEleCylinder", typeof(bool));
                        bEleCone = (bool)info.GetValue("bEleCone", typeof(bool));
                        bEleSphere = (bool)info.GetValue("bEleSphere", typeof(bool));
                        bEleTorus = (bool)info.GetValue("bEleTorus", typeof(bool));
                        bEleEdgePoint = (bool)info.GetValue("bEleEdgePoint", typeof(bool));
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
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The base data is written first, then this class's version tag and flags under the
            // same key names the deserialization constructor reads; renaming a key stops saved
            // files from loading.
            info.AddValue("enumAutoToolStrip_Ver", enumAutoToolStrip_Ver.versionNum_201902);
            info.AddValue("bElePoint", bElePoint);
            info.AddValue("bEleLine", bEleLine);
            info.AddValue("bEleCircle", bEleCircle);
            info.AddValue("bEleArc", bEleArc);
            info.AddValue("bEleEllipse", bEleEllipse);
            info.AddValue("bEleRect", bEleRect);
            info.AddValue("bEleSlot", bEleSlot);
            info.AddValue("bElePlane", bElePlane);
            info.AddValue("bEleCylinder", bEleCylinder);
            info.AddValue("bEleCone", bEleCone);
            info.AddValue("bEleSphere", bEleSphere);
            info.AddValue("bEleTorus", bEleTorus);
            info.AddValue("bEleEdgePoint", bEleEdgePoint);
        }
        #endregion
    }
}
