/*
 * Bundles a project's safety-plane list and view list into one serializable object. Copy builds
 * the new object from each list's own Copy, and ReSet empties both lists in place. Serialization
 * writes a version tag with the two lists by name, and the deserializing constructor reads the
 * lists back only when that tag is the known version.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CCadData:ISerializable
    {
        //安全面
        public CSaftyPlaneList cListSaftyPlane { get; set; } = new CSaftyPlaneList();
        //视图信息
        public CViewList cListView { get; set; } = new CViewList();
        public CCadData()
        {
            
        }    
        /// <summary>
        /// 深复制
        /// </summary>
        /// <returns>深复制对象</returns>
        public CCadData Copy()
        {
            // Each list is copied through its own Copy, so the new object shares no list instance
            // with this one.
            CCadData cadData = new CCadData();
            cadData.cListSaftyPlane = cListSaftyPlane.Copy();
            cadData.cListView = cListView.Copy();
            return cadData;
        }
        /// <summary>
        /// 复位
        /// </summary>
        public void ReSet()
        {
            // Clears the existing lists instead of replacing them, so any caller still holding
            // cListSaftyPlane or cListView sees them emptied.
            cListSaftyPlane.ReSet();
            cListView.ReSet();
        }

        #region 序列化

        private enum enumCadData_Ver : int
        {
            versionNum_201902 = 1,
        }

        /// <summary>
        /// Property initializers still run before this body. If the tag is not of the enum type or
        /// holds an unknown value, both lists stay empty. GetValue throws if a key is absent.
        /// </summary>
        protected CCadData(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumCadData_Ver", typeof(enumCadData_Ver));
            if (objVer != null)
            {
                enumCadData_Ver ver;
                if (objVer is enumCadData_Ver)
                {
                    ver = (enumCadData_Ver)objVer;
                    switch (ver)
                    {
                        case enumCadData_Ver.versionNum_201902:
                            {
                                this.cListSaftyPlane = info.GetValue("cListSaftyPlane", typeof(CSaftyPlaneList)) as CSaftyPlaneList;
                                this.cListView = info.GetValue("cListView", typeof(CViewList)) as CViewList;                           
                            }
                            break;
                        default:
                            break;

                    }
                }
            }
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCadData_Ver", enumCadData_Ver.versionNum_201902);
            info.AddValue("cListSaftyPlane", cListSaftyPlane);
            info.AddValue("cListView", cListView);
        }
        #endregion

    }
}
