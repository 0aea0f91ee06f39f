/*
 * Describes one saved view: its name, the piece it belongs to, a camera, the names of the visible
 * elements and whether the coordinate axes are shown. Copy builds an independent view, and
 * serialization stores the same fields as versioned named values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CViewData : ISerializable
    {

        //视图名称
        public string sViewName { get; set; } = "";
        //工件名称
        public string sPcsName { get; set; } = "";
        //相机
        public CCamera cCamera { get; set; } = new CCamera();
        //可见元素列表
        public List<string> sEleNameList { get; set; } = new List<string>();

        //可视化坐标系
        public bool bVisibleAxis { get; set; }
        public CViewData()
        {
        }
        /// <summary>
        /// Stores the given camera and element list by reference, so later changes the caller makes
        /// to them show up in this view.
        /// </summary>
        public CViewData(string sViewName, string sPcsName, CCamera cCamera, List<string> eleList, bool bVisAxis)
        {
            this.sViewName = sViewName;
            this.sPcsName = sPcsName;
            this.cCamera = cCamera;
            sEleNameList = eleList;
            bVisibleAxis = bVisAxis;
        }
        /// <summary>
        /// 深复制
        /// </summary>
        /// <returns>深复制对象</returns>
        public CViewData Copy()
        {
            CViewData cViewData = new CViewData();
            cViewData.sViewName = sViewName;
            cViewData.sPcsName = sPcsName;
            // The camera is rebuilt property by property, and its points and vector go through
            // their own Copy methods. A null camera stays null, but a camera whose cPosition,
            // cTarget or cUpVector is null makes this throw.
            cViewData.cCamera = cCamera == null ? null : new CCamera()
            {
                dFieldHeight = cCamera.dFieldHeight,
                dFieldWidth = cCamera.dFieldWidth,
                sProjtion = cCamera.sProjtion,
                cPosition = cCamera.cPosition.Copy(),
                cTarget = cCamera.cTarget.Copy(),
                cUpVector = cCamera.cUpVector.Copy(),
                bValid = cCamera.bValid,
            };
            // The names are copied into a new list through an array. Strings are immutable, so
            // sharing them cannot change this view.
            string[] strEles = new string[sEleNameList.Count];
            sEleNameList.CopyTo(strEles);
            cViewData.sEleNameList = strEles.ToList();
            cViewData.bVisibleAxis = bVisibleAxis;
            return cViewData;
        }
        #region 序列化

        private enum enumViewData_Ver : int
        {
            versionNum_201902 = 1,
        }

        /// <summary>
        /// An unknown tag leaves the defaults from the initializers. A stored camera or list of the
        /// wrong type becomes null through the as casts.
        /// </summary>
        protected CViewData(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumViewData_Ver", typeof(enumViewData_Ver));
            if (objVer != null)
            {
                enumViewData_Ver ver;
                if (objVer is enumViewData_Ver)
                {
                    ver = (enumViewData_Ver)objVer;
                    switch (ver)
                    {
                        case enumViewData_Ver.versionNum_201902:
                            {
                                this.cCamera = info.GetValue("cCamera", typeof(CCamera)) as CCamera;
                                this.sViewName = info.GetValue("sViewName", typeof(string)) as string;
                                this.sPcsName = info.GetValue("sPcsName", typeof(string)) as string;
                                this.sEleNameList = info.GetValue("sEleNameList", typeof(List<string>)) as List<string>;
                                this.bVisibleAxis = (bool)info.GetValue("bVisibleAxis", typeof(bool));                        
                            }
                            break;
                        default:
                            break;

                    }
                }
            }
        }
        /// <summary>
        /// The camera and element list are written as objects, so the formatter serializes them
        /// with this view, and the camera goes through its own GetObjectData.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumViewData_Ver", enumViewData_Ver.versionNum_201902);
            info.AddValue("cCamera", cCamera);
            info.AddValue("sViewName", sViewName);
            info.AddValue("sPcsName", sPcsName);
            info.AddValue("sEleNameList", sEleNameList);
            info.AddValue("bVisibleAxis", bVisibleAxis);

        }
        #endregion

    }
}
