/*
 * Keeps a project's safety planes in a private list, together with a check offset, two bounding
 * points and the name of the active plane. Lookups by name return copies, while the lookup by
 * index and the main-axis lookup return the stored planes themselves. AddSaftyPlane shifts each
 * plane's point by its offset before storing it, whereas SetCSaftyPlaneList and Replace store
 * planes as given. Serialization writes version 2, which adds sActiveSf; version 1 data loads with
 * an empty active name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CSaftyPlaneList : ISerializable
    {
        /// <summary>
        /// Name matching differs by method: AddSaftyPlane and the name lookups ignore case, while
        /// Replace, DelSafePlane and SetMainAxisSaftyPlan compare exactly.
        /// </summary>
        private List<CSaftyPlane> cSaftyPlaneList = new List<CSaftyPlane>(); //全部安全面列表
        public CSaftyPlaneList()
        {
        }

        /// <summary>
        /// 深复制
        /// </summary>
        /// <returns>深复制对象</returns>
        public CSaftyPlaneList Copy()
        {
            // The plane list is rebuilt from per-plane copies, and the three points go through
            // CPnt.Copy.
            CSaftyPlaneList cSafeList = new CSaftyPlaneList();
            cSafeList.cSaftyPlaneList = GetCSaftyPlaneList();
            cSafeList.cOffset = cOffset.Copy();
            cSafeList.cMaxPnt = cMaxPnt.Copy();
            cSafeList.cMinPnt = cMinPnt.Copy();
            cSafeList.sActiveSf = sActiveSf;

            return cSafeList;
        }
        /// <summary>
        /// 复位
        /// </summary>
        public void ReSet()
        {
            // Leaves cOffset, cMaxPnt and cMinPnt at their current values.
            cSaftyPlaneList.Clear();
            sActiveSf = "";
        }
        /// <summary>
        /// 添加安全面
        /// </summary>
        /// <param name="saftyPlane">新增安全面</param>
        public bool AddSaftyPlane(CSaftyPlane saftyPlane)
        {
            // Contains and Remove use CSaftyPlane.Equals, so the new plane replaces the first one
            // whose name differs only in case, and it goes to the end of the list. The caller's
            // own object is shifted by GetSaveXYZ and stored, not a copy. A plane at (0, 0, 10)
            // with vector (0, 0, 1) and offset 5 is left at (0, 0, 15), and later edits by the
            // caller change the stored plane.
            if (cSaftyPlaneList.Contains(saftyPlane))
            {
                cSaftyPlaneList.Remove(saftyPlane);
            }

            saftyPlane.GetSaveXYZ();
            cSaftyPlaneList.Add(saftyPlane);
            return true;
        }
        /// <summary>
        /// 更改安全面
        /// </summary>
        /// <param name="cSafty">修改的安全面</param>
        /// <param name="oldName">原安全面名称</param>
        public void Replace(CSaftyPlane cSafty,string oldName )
        {
            // Every plane whose name equals oldName exactly is replaced by the same cSafty
            // reference. No offset shift is applied, and nothing happens if no name matches.
            for (int i = 0; i < cSaftyPlaneList.Count; i++)
            {
                if (oldName == cSaftyPlaneList[i].sName)
                {
                    cSaftyPlaneList[i] = cSafty;
                }
            }
        }
        /// <summary>
        /// 通过安全面名称删除安全面
        /// </summary>
        /// <param name="sName">安全面名称</param>
        /// <returns>成功返回ture</returns>
        public bool DelSafePlane(string sName)
        {
            // Removes only the first exact, case-sensitive match and returns false when there is
            // none.
            if (sName == null || sName == "")
            {
                return false;
            }

            for (int i = 0; i < cSaftyPlaneList.Count; i++)
            {
                if (sName == cSaftyPlaneList[i].sName)
                {
                    cSaftyPlaneList.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// 通过名称获取安全面
        /// </summary>
        /// <param name="sName">安全面名称</param>
        /// <returns>返回安全面</returns>
        public CSaftyPlane GetSaftyPlane(string sName)
        {
            // A null name throws on Trim. The match ignores case, and the result is a copy, so
            // changes to it do not reach the list.
            sName = sName.Trim();
            CSaftyPlane sp = null;
            if (0 >= cSaftyPlaneList.Count || sName.Length <= 0)
            {
                sp = null;
            }
            else
            {
                string sUpperName = sName.ToUpper();
                sp = cSaftyPlaneList.Find(plane => (plane.sName.ToUpper() == sUpperName));
            }
            if (null == sp)
            {
                return null;
            }
            return sp.Copy();
        }
        /// <summary>
        /// 获取激活的安全面
        /// </summary>
        /// <returns>返回安全面</returns>
        public CSaftyPlane GetActiveSaftyPlane()
        {
            CSaftyPlane sp = null;
            if (0 >= cSaftyPlaneList.Count)
            {
                sp = null;
            }
            else
            {
                // sActiveSf is compared without trimming. An empty list, or an active name that
                // matches no plane, gives null.
                sp = cSaftyPlaneList.Find(plane => (plane.sName.ToUpper() == sActiveSf.ToUpper()));
            }
            if (null == sp)
            {
                return null;
            }
            return sp.Copy();
        }
        /// <summary>
        /// 设置主探针轴安全面
        /// </summary>
        /// <param name="sSfName">安全面名称</param>
        public void SetMainAxisSaftyPlan(string sSfName)
        {
            // Every plane is visited: the exact name match gets the flag and all others are
            // cleared, so a name that matches nothing clears every flag. A blank name returns with
            // the flags unchanged.
            sSfName = sSfName.Trim();
            if (sSfName.Length <= 0)
            {
                return;
            }

            foreach (CSaftyPlane sp in cSaftyPlaneList)
            {
                if (sp.sName == sSfName)
                {
                    sp.bIsMainProbeAxis = true;
                }
                else
                {
                    sp.bIsMainProbeAxis = false;
                }
            }
        }
        /// <summary>
        /// 得到主探针轴安全面
        /// </summary>
        public CSaftyPlane GetMainAxisSaftyPlane()
        {
            CSaftyPlane sp = null;
            if (0 >= cSaftyPlaneList.Count)
            {
                sp = null;
            }
            else
            {
                // Returns the first flagged plane itself, not a copy, so edits by the caller
                // change the stored plane.
                foreach (CSaftyPlane plane in cSaftyPlaneList)
                {
                    if (plane.bIsMainProbeAxis == true)
                    {
                        sp = plane;
                        break;
                    }
                }
            }
            return sp;
        }
        /// <summary>
        /// 安全面数量
        /// </summary>
        /// <returns>安全面数量</returns>
        public int Count()
        {
            return cSaftyPlaneList.Count;
        }
        /// <summary>
        /// 通过索引获取安全面
        /// </summary>
        /// <param name="index">安全面索引从0开始</param>
        /// <returns>返回安全面</returns>
        public CSaftyPlane GetSaftyPlane(int index)
        {
            if (index < 0 || index >= cSaftyPlaneList.Count)
            {
                return null;
            }

            // This also returns the stored instance rather than a copy.
            return cSaftyPlaneList[index];
        }
        /// <summary>
        /// 将点投影到指定安全面上
        /// </summary>
        /// <param name="sName">安全面名称</param>
        /// <param name="cPnt">待投影的点</param>
        public bool GetToSaftyPlane(string sName, ref CPnt cPnt)
        {
            // The projection uses the stored point, which already includes the offset for planes
            // added through AddSaftyPlane. Only the caller's point changes, and it is left as it
            // was when the name is unknown or the vector is invalid.
            CSaftyPlane sp = GetSaftyPlane(sName);
            if (sp == null)
            {
                return false;
            }

            if (!sp.GetPlanePnt(ref cPnt))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 获取安全面列表的深复制列表
        /// </summary>
        public List<CSaftyPlane> GetCSaftyPlaneList()
        {
            List<CSaftyPlane> cDataList = new List<CSaftyPlane>();
            foreach (CSaftyPlane cData in cSaftyPlaneList)
            {
                cDataList.Add(cData.Copy());
            }

            return cDataList;
        }

        /// <summary>
        /// 设置安全面列表
        /// </summary>
        /// <param name="cPlaneList">新的安全面列表</param>
        public bool SetCSaftyPlaneList(List<CSaftyPlane> cPlaneList)
        {
            // Every plane is checked before the current list is cleared, so a rejected list leaves
            // the stored planes untouched. Copies are stored, and no offset shift is applied.
            foreach (CSaftyPlane plane in cPlaneList)
            {
                if (!plane.IsVaild())
                {
                    return false;
                }
            }

            //删除原来的安全面列表
            cSaftyPlaneList.Clear();
            foreach (CSaftyPlane cData in cPlaneList)
            {
                cSaftyPlaneList.Add(cData.Copy());
            }

            return true;
        }

        #region 序列化

        private enum enumSaftyPlaneList_Ver : int
        {
            versionNum_201902 = 1,
            versionNum_202109 = 2
        }

        protected CSaftyPlaneList(SerializationInfo info, StreamingContext context)
        {
            // Property and field initializers run before this body, so an unrecognized tag leaves
            // an empty list, default points and an empty active name.
            object objVer = info.GetValue("enumSaftyPlaneList_Ver", typeof(enumSaftyPlaneList_Ver));
            if (objVer != null)
            {
                enumSaftyPlaneList_Ver ver;
                if (objVer is enumSaftyPlaneList_Ver)
                {
                    ver = (enumSaftyPlaneList_Ver)objVer;
                    switch (ver)
                    {
                        case enumSaftyPlaneList_Ver.versionNum_201902:
                            {
                                this.cSaftyPlaneList = info.GetValue("cSaftyPlaneList", typeof(List<CSaftyPlane>)) as List<CSaftyPlane>;
                                this.cMaxPnt = info.GetValue("cMaxPnt", typeof(CPnt)) as CPnt;
                                this.cMinPnt = info.GetValue("cMinPnt", typeof(CPnt)) as CPnt;
                                this.cOffset = info.GetValue("cOffset", typeof(CPnt)) as CPnt;
                            }
                            break;
                        case enumSaftyPlaneList_Ver.versionNum_202109:
                            {
                                this.cSaftyPlaneList = info.GetValue("cSaftyPlaneList", typeof(List<CSaftyPlane>)) as List<CSaftyPlane>;
                                this.cMaxPnt = info.GetValue("cMaxPnt", typeof(CPnt)) as CPnt;
                                this.cMinPnt = info.GetValue("cMinPnt", typeof(CPnt)) as CPnt;
                                this.cOffset = info.GetValue("cOffset", typeof(CPnt)) as CPnt;
                                this.sActiveSf = info.GetValue("sActiveSf", typeof(string)) as string;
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
            // Always writes tag 2, with sActiveSf included.
            info.AddValue("enumSaftyPlaneList_Ver", enumSaftyPlaneList_Ver.versionNum_202109);
            info.AddValue("cSaftyPlaneList", cSaftyPlaneList);
            info.AddValue("cMaxPnt", cMaxPnt);
            info.AddValue("cMinPnt", cMinPnt);
            info.AddValue("cOffset", cOffset);
            info.AddValue("sActiveSf", sActiveSf);
        }
        #endregion
        //安全面校核位移量
        public CPnt cOffset { get; set; } = new CPnt(10, 10, 10);
        //安全面方向最大值
        public CPnt cMaxPnt { get; set; } = new CPnt();
        //安全面方向最小值
        public CPnt cMinPnt { get; set; } = new CPnt();
        //安全面激活对齐
        public string sActiveSf { get; set; } = "";
    }
}
