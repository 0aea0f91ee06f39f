/*
 * Keeps two parallel sets of coordinate systems, actual and nominal, and turns user operations on
 * them into recorded script commands. Each set has a named list and a current working system.
 * Load, save, delete and existence checks move data between a list and its current system by name.
 * The machine coordinate system name is treated as a built-in that is reset rather than stored.
 * The alignment, rotation and offset methods pass each request to the chosen current system, then
 * fill a command object and a display tip that describe the step. The whole state is written and
 * read through ISerializable with a version tag.
 */
using CodeData;
using CoordSystem;
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// CAD自动程序坐标系数据结构,以及相关功能实现
    /// </summary>
    [Serializable]
    public class CPcsManageData : ISerializable
    {
        /// <summary>
        /// 序列化使用的版本号
        /// </summary>
        private enum ePcsManageData_Ver
        {
            /// <summary>
            /// Written as the first value on serialization; the deserializing constructor reads the
            /// other fields only for a version it recognizes.
            /// </summary>
            versionNum_202003 = 1
        }

        /// <summary>
        /// Saved actual coordinate systems, looked up by name in LoadPcs, SavePcs, DeletePcs and
        /// IsExist.
        /// </summary>
        public CPcsList cActPcsList { get; set; } = new CPcsList();

        /// <summary>
        /// Saved nominal coordinate systems, the counterpart of cActPcsList that is used when eNor
        /// is passed.
        /// </summary>
        public CPcsList cNorPcsList { get; set; } = new CPcsList();

        /// <summary>
        /// Current actual coordinate system. The alignment, rotation and offset methods change it
        /// when eAct is passed, and Concatenate always changes it.
        /// </summary>
        public CCoordSystem cActPcs { get; set; } = new CCoordSystem();

        /// <summary>
        /// Current nominal coordinate system. The alignment, rotation and offset methods change it
        /// for any type other than eAct, eCad included.
        /// </summary>
        public CCoordSystem cNorPcs { get; set; } = new CCoordSystem();

        /// <summary>
        /// Leaves all four members at their initializer values: freshly constructed lists and
        /// coordinate systems.
        /// </summary>
        public CPcsManageData()
        {
        }

        /// <summary>
        /// 初始化：清空坐标系列表，并初始化当前实测和理论坐标系
        /// </summary>
        public void Reset()
        {
            // The lists are cleared in place and the current systems are initialized in place, so
            // references other code holds to these objects still point at the live data.
            cActPcsList.Clear();
            cNorPcsList.Clear();

            cActPcs.Initialize();
            cNorPcs.Initialize();
        }

        /// <summary>
        /// 数据拷贝，包括坐标系列表
        /// </summary>
        /// <returns></returns>
        public CPcsManageData Copy()
        {
            // Each member is duplicated through its own CopyList or Copy, so the new object shares
            // none of the list or current-system instances with this one.
            CPcsManageData data = new CPcsManageData()
            {
                cActPcsList = cActPcsList.CopyList(),
                cNorPcsList = cNorPcsList.CopyList(),
                cActPcs = cActPcs.Copy(),
                cNorPcs = cNorPcs.Copy(),
            };

            return data;
        }

        /// <summary>
        /// 加载坐标系数据
        /// </summary>
        /// <param name="sPcsName">坐标系名称</param>
        /// <param name="eType">坐标系类型</param>
        /// <returns>是否加载成功，失败可能是坐标系不存在，或是名字为空</returns>
        public bool LoadPcs(string sPcsName, enumPcsType eType = enumPcsType.eAct)
        {
            bool bRet = false;
            // Trim runs before the empty check, so a name made only of spaces returns false; a
            // null name throws here.
            sPcsName = sPcsName.Trim();
            if (sPcsName.Length <= 0)
            {
                return bRet;
            }

            switch (eType)
            {
                case enumPcsType.eAct:
                    {
                        // The machine coordinate system is not looked up in the list. Loading it
                        // resets the current system through Initialize and always succeeds.
                        if (CPubData.sMachinePCS == sPcsName)
                        {
                            cActPcs.Initialize();
                            bRet = true;
                        }
                        else
                        {
                            // Any other name must exist in the list. When Find returns null the
                            // method returns false and the current system is left unchanged.
                            CCoordSystem pcs = cActPcsList.Find(sPcsName);
                            if (pcs != null)
                            {
                                if (CPubData.sMachinePCS == sPcsName)
                                {
                                    pcs.Initialize();
                                }

                                bRet = true;
                                // The current-system object is kept and given the entry's data
                                // through SetData, rather than being replaced by the list entry.
                                cActPcs.SetData(pcs);
                            }
                        }

                        break;
                    }
                case enumPcsType.eNor:
                    {
                        // Same rules as the eAct branch, applied to the nominal list and the
                        // nominal current system.
                        if (CPubData.sMachinePCS == sPcsName)
                        {
                            cNorPcs.Initialize();
                            bRet = true;
                        }
                        else
                        {
                            CCoordSystem pcs = cNorPcsList.Find(sPcsName);
                            if (pcs != null)
                            {
                                if (CPubData.sMachinePCS == sPcsName)
                                {
                                    pcs.Initialize();
                                }

                                bRet = true;
                                cNorPcs.SetData(pcs);
                            }
                        }

                        break;
                    }
                // eCad has no list in this class, so loading with it always returns false.
                case enumPcsType.eCad:
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// 删除坐标系
        /// </summary>
        /// <param name="sPcsName">坐标系名称</param>
        /// <param name="eType">坐标系类型</param>
        /// <returns>是否删除成功，失败可能是坐标系不存在，或是名字为空</returns>
        public bool DeletePcs(string sPcsName, enumPcsType eType = enumPcsType.eAct)
        {
            bool bRet = false;
            // Same trimming and empty-name rule as LoadPcs; a blank name returns false before any
            // list is touched.
            sPcsName = sPcsName.Trim();
            if (sPcsName.Length <= 0)
            {
                return bRet;
            }

            switch (eType)
            {
                case enumPcsType.eAct:
                    {
                        // The machine coordinate system can never be deleted, so its name always
                        // gives false.
                        if (CPubData.sMachinePCS == sPcsName)
                        {
                            bRet = false;
                        }
                        else
                        {
                            // The result is whatever the list's Delete reports for that name.
                            bRet = this.cActPcsList.Delete(sPcsName);
                        }

                        break;
                    }
                case enumPcsType.eNor:
                    {
                        // Same protection of the machine coordinate system, applied to the nominal
                        // list.
                        if (CPubData.sMachinePCS == sPcsName)
                        {
                            bRet = false;
                        }
                        else
                        {
                            bRet = this.cNorPcsList.Delete(sPcsName);
                        }

                        break;
                    }
                // eCad always returns false.
                case enumPcsType.eCad:
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// 保存坐标系,只保存名称和数学模型
        /// </summary>
        /// <param name="sPcsName">坐标系名称</param>
        /// <param name="oldName">原坐标系名称</param>
        /// <param name="eType">坐标系类型</param>
        /// <param name="bRepeat">名称重复时的处理：true覆盖，false不覆盖编辑</param>
        /// <returns>保存的记录指令</returns>
        public string SavePcs(string sPcsName, string oldName, bool bRepeat, enumPcsType eType = enumPcsType.eAct)
        {
            string strCmd = "";
            // Both names are trimmed. If either one is empty, nothing is changed and an empty
            // command is returned.
            sPcsName = sPcsName.Trim();
            oldName = oldName.Trim();
            if (sPcsName.Length <= 0 || oldName.Length <= 0)
            {
                return strCmd;
            }

            // Outcome code: 0 means saved, -2 means an entry named oldName exists and overwriting
            // was refused, and -1 stays for eCad.
            int iRet = -1;
            switch (eType)
            {
                case enumPcsType.eAct:
                    {
                        // The lookup uses oldName, so passing an existing name as oldName and a
                        // different sPcsName renames that entry while overwriting it.
                        CCoordSystem pcs = cActPcsList.Find(oldName);
                        if (pcs != null)
                        {
                            if (bRepeat)
                            {
                                iRet = 0;
                                // The current system is renamed first and then written into the
                                // existing entry, so the data stored carries the new name.
                                cActPcs.cSysData.sCoordName = sPcsName;
                                pcs.SetData(cActPcs);
                            }
                            else
                            {
                                // Overwrite refused: neither the list entry nor the current
                                // system's name is changed.
                                iRet = -2;
                            }
                        }
                        else
                        {
                            // No entry has oldName, so the current system takes the new name and a
                            // new object built from it is appended. The list therefore never holds
                            // the current-system instance itself.
                            cActPcs.cSysData.sCoordName = sPcsName;
                            CCoordSystem pcs_ = new CCoordSystem(cActPcs);
                            cActPcsList.Add(pcs_);
                            iRet = 0;
                        }

                        break;
                    }
                case enumPcsType.eNor:
                    {
                        // Same rules as the eAct branch, on the nominal list and the nominal
                        // current system.
                        CCoordSystem pcs = cNorPcsList.Find(oldName);
                        if (pcs != null)
                        {
                            if (bRepeat)
                            {
                                iRet = 0;
                                cNorPcs.cSysData.sCoordName = sPcsName;
                                pcs.SetData(cNorPcs);
                            }
                            else
                            {
                                iRet = -2;
                            }
                        }
                        else
                        {
                            cNorPcs.cSysData.sCoordName = sPcsName;
                            CCoordSystem pcs_ = new CCoordSystem(cNorPcs);
                            cNorPcsList.Add(pcs_);
                            iRet = 0;
                        }

                        break;
                    }
                case enumPcsType.eCad:
                    break;
            }

            // Only outcome 0 yields a command; -1 and -2 both return an empty string, so an empty
            // result means nothing was saved.
            if (iRet >= 0)
            {
                // Example: a successful save with sPcsName " Part A " is trimmed to "Part A" and
                // returns SAVE-PCS("Part A").
                strCmd = string.Format("SAVE-PCS(\"{0}\")", sPcsName);
            }
            else
            {
                strCmd = "";
            }

            return strCmd;
        }

        /// <summary>
        /// 判断是否已存在坐标系
        /// </summary>
        /// <param name="sPcsName">坐标系名称</param>
        /// <param name="eType">坐标系类型</param>
        /// <returns>存在返回true，不存在返回false </returns>
        public bool IsExist(string sPcsName, enumPcsType eType = enumPcsType.eAct)
        {
            sPcsName = sPcsName.Trim();
            if (sPcsName.Length <= 0)
            {
                return false;
            }

            // The machine coordinate system counts as existing for every type, eCad included,
            // without any list lookup.
            if (CPubData.sMachinePCS == sPcsName)
            {
                return true;
            }
            else
            {
                bool bRet = false;
                switch (eType)
                {
                    case enumPcsType.eAct:
                        {
                            CCoordSystem pcs = cActPcsList.Find(sPcsName);
                            if (pcs != null)
                            {
                                bRet = true;
                            }
                            break;
                        }
                    case enumPcsType.eNor:
                        {
                            CCoordSystem pcs = cNorPcsList.Find(sPcsName);
                            if (pcs != null)
                            {
                                bRet = true;
                            }
                            break;
                        }
                    // Any other name under eCad is never found.
                    case enumPcsType.eCad:
                        break;
                }

                return bRet;
            }
        }

        /// <summary>
        /// 保存坐标系列表到文件
        /// </summary>
        /// <param name="sPathName">文件全路径名称，如：D:\\Move.pcs</param>
        /// <param name="eType">坐标系列表类型</param>
        /// <returns>true成功，false失败</returns>
        public bool SavePcsToFile(string sPathName, enumPcsType eType = enumPcsType.eAct)
        {
            return false;
        }

        /// <summary>
        /// 从文件打开坐标系列表
        /// </summary>
        /// <param name="sPathName">文件全路径名称，如：D:\\Move.pcs</param>
        /// <param name="eType">坐标系列表类型</param>
        /// <returns>true成功，false失败</returns>
        public bool OpenPcsFromFile(string sPathName, enumPcsType eType = enumPcsType.eAct)
        {
            return false;
        }

        /// <summary>
        /// 当图形定位到空间坐标轴
        /// </summary>
        /// <param name="eType">坐标系类型</param>
        /// <param name="cGeoCell">图形数据</param>
        /// <param name="eAxis">目标坐标轴</param>
        /// <param name="cCmd">出入的图形指令，如果为null.new 新对象</param>
        /// <param name="sTip">车头显示信息</param>
        /// <param name="bAuto">是否执行的是“空间自动找正”操作</param>
        /// <returns>0正确，<0错误 错误码[-1, -2,-3]刚体变换类型错误，[-101,-102,-103]图形元素错误
        /// [-201,-202]和被测特征的向量垂直，[-301,-302]和被测特征的向量不垂直</returns>
        public int DefineSpaceAxis(enumPcsType eType, CGeoDataCell cGeoCell, enumAxis eAxis, ref CCmdData cCmd, ref string sTip, bool bAuto = false)
        {
            // Only the feature's actual direction vector (I, J, K) is passed on; its point is not
            // used by this operation.
            double[] dVec = new double[3] { cGeoCell.cActVec.I, cGeoCell.cActVec.J, cGeoCell.cActVec.K };
            string sRecord = "";//变换记录字符串
            int iRet = -1;
            // Only eAct selects the actual system; eNor and eCad both act on the nominal system.
            if (eType == enumPcsType.eAct)
            {
                // The coordinate system performs the alignment and returns the error code, which
                // is passed back to the caller unchanged.
                iRet = cActPcs.DefineSpaceAxis(cGeoCell.sName, dVec, eAxis, ref sRecord, bAuto);
            }
            else
            {
                iRet = cNorPcs.DefineSpaceAxis(cGeoCell.sName, dVec, eAxis, ref sRecord, bAuto);
            }

            // The command and tip are filled whatever iRet is. The caller decides from the
            // returned code whether to record them.
            if (bAuto)
            {
                // An existing command object is reused by overwriting its text and key; a null one
                // is replaced through the ref parameter by a new object.
                if (cCmd != null)
                {
                    cCmd.sCmd = string.Format("ALIGN(\"{0}\")", cGeoCell.sName);
                    cCmd.sKey = eMsKey.KG_ALIGN;
                }
                else
                {
                    cCmd = new CCmdData(string.Format("ALIGN(\"{0}\")", cGeoCell.sName), eMsKey.KG_ALIGN);
                }
                sTip = string.Format("空间自动找正(\"{0}\")", cGeoCell.sName);
            }
            else
            {
                if (cCmd != null)
                {
                    // Manual alignment writes the target axis by its enum name, for example
                    // ALIGN-TO("PLN1", "ZPlus") when eAxis is ZPlus.
                    cCmd.sCmd = string.Format("ALIGN-TO(\"{0}\", \"{1}\")", cGeoCell.sName, eAxis.ToString());
                    cCmd.sKey = eMsKey.KG_ALIGN_TO;
                }
                else
                {
                    cCmd = new CCmdData(string.Format("ALIGN-TO(\"{0}\", \"{1}\")", cGeoCell.sName, eAxis.ToString()), eMsKey.KG_ALIGN_TO);
                }
                sTip = string.Format("空间找正到(\"{0}\", \"{1}\")", cGeoCell.sName, eAxis.ToString());
            }

            return iRet;
        }

        /// <summary>
        /// 当图形定位到平面坐标轴
        /// </summary>
        ///  <param name="eType">坐标系类型</param>
        /// <param name="cGeoCell">图形数据</param>
        /// <param name="eAxis">目标坐标轴</param>
        /// <param name="cCmd">出入的图形指令，如果为null.new 新对象</param>
        /// <param name="sTip">车头显示信息</param>
        /// <param name="bAuto">是否执行的是“平面自动找正”操作</param>
        /// <returns>0正确，<0错误 错误码[-1, -2,-3]刚体变换类型错误，[-101,-102,-103]图形元素错误
        /// [-201,-202]和被测特征的向量垂直，[-301,-302]和被测特征的向量不垂直</returns>
        public int DefinePlaneAxis(enumPcsType eType, CGeoDataCell cGeoCell, enumAxis eAxis, ref CCmdData cCmd, ref string sTip, bool bAuto = false)
        {
            // Mirrors DefineSpaceAxis, but calls the plane variant on the coordinate system and
            // writes ROTATE or ROTATE-TO commands.
            double[] dVec = new double[3] { cGeoCell.cActVec.I, cGeoCell.cActVec.J, cGeoCell.cActVec.K };
            string sRecord = "";//变换记录字符串
            int iRet = -1;
            if (eType == enumPcsType.eAct)
            {
                iRet = cActPcs.DefinePlaneAxis(cGeoCell.sName, dVec, eAxis, ref sRecord, bAuto);
            }
            else
            {
                iRet = cNorPcs.DefinePlaneAxis(cGeoCell.sName, dVec, eAxis, ref sRecord, bAuto);
            }

            // The auto form names only the feature. The manual form also names the target axis,
            // with the same reuse-or-create rule for cCmd.
            if (bAuto)
            {
                if (cCmd != null)
                {
                    cCmd.sCmd = string.Format("ROTATE(\"{0}\")", cGeoCell.sName);
                    cCmd.sKey = eMsKey.KG_ROTATE;
                }
                else
                {
                    cCmd = new CCmdData(string.Format("ROTATE(\"{0}\")", cGeoCell.sName), eMsKey.KG_ROTATE);
                }
                sTip = string.Format("平面自动找正(\"{0}\")", cGeoCell.sName);
            }
            else
            {
                if (cCmd != null)
                {
                    cCmd.sCmd = string.Format("ROTATE-TO(\"{0}\", \"{1}\")", cGeoCell.sName, eAxis.ToString());
                    cCmd.sKey = eMsKey.KG_ROTATE_TO;
                }
                else
                {
                    cCmd = new CCmdData(string.Format("ROTATE-TO(\"{0}\", \"{1}\")", cGeoCell.sName, eAxis.ToString()), eMsKey.KG_ROTATE_TO);
                }
                sTip = string.Format("平面找正到(\"{0}\", \"{1}\")", cGeoCell.sName, eAxis.ToString());
            }

            return iRet;
        }

        /// <summary>
        /// 绕目标坐标轴旋转
        /// </summary>
        /// <param name="eType">坐标系类型</param>
        /// <param name="eAxis">坐标轴<see cref="enumAxis"/></param>
        /// <param name="sCmd">出入的图形指令，如果为null.new 新对象</param>
        /// <param name="sTip">车头显示信息</param>
        /// <param name="dAngle">旋转值，角度</param>
        /// <returns>0正确，<0错误 错误码[-1]刚体变换类型错误</returns>
        public int PlaneRotation(enumPcsType eType, enumAxis eAxis, double dAngle, ref CCmdData sCmd, ref string sTip)
        {
            string strRecord = "";
            // The rotation is passed to the chosen system with the angle as given. The sign
            // handling below affects only the command text and tip.
            if (eType == enumPcsType.eAct)
            {
                cActPcs.PlaneRotation(eAxis, dAngle, ref strRecord);
            }
            else
            {
                cNorPcs.PlaneRotation(eAxis, dAngle, ref strRecord);
            }

            // The command always names the plain axis letter, and a minus axis negates the angle.
            // For example, YMinus with 30 gives ROTATION("Y",-30.0000), since F4 keeps four
            // decimals.
            if (enumAxis.XPlus == eAxis)//X+
            {
                if (sCmd != null)
                {
                    sCmd.sCmd = string.Format("ROTATION(\"X\",{0:F4})", dAngle);
                    sCmd.sKey = eMsKey.KG_ROTATION;
                }
                else
                {
                    sCmd = new CCmdData(string.Format("ROTATION(\"X\",{0:F4})", dAngle), eMsKey.KG_ROTATION);
                }
                sTip = string.Format("旋转(\"X\",{0:F4})", dAngle);
            }
            else if (enumAxis.XMinus == eAxis)//X-
            {
                if (sCmd != null)
                {
                    sCmd.sCmd = string.Format("ROTATION(\"X\",{0:F4})", -dAngle);
                    sCmd.sKey = eMsKey.KG_ROTATION;
                }
                else
                {
                    sCmd = new CCmdData(string.Format("ROTATION(\"X\",{0:F4})", -dAngle), eMsKey.KG_ROTATION);
                }
                sTip = string.Format("旋转(\"X\",{0:F4})", -dAngle);
            }
            else if (enumAxis.YPlus == eAxis)//Y+
            {
                if (sCmd != null)
                {
                    sCmd.sCmd = string.Format("ROTATION(\"Y\",{0:F4})", dAngle);
                    sCmd.sKey = eMsKey.KG_ROTATION;
                }
                else
                {
                    sCmd = new CCmdData(string.Format("ROTATION(\"Y\",{0:F4})", dAngle), eMsKey.KG_ROTATION);
                }
                sTip = string.Format("旋转(\"Y\",{0:F4})", dAngle);
            }
            else if (enumAxis.YMinus == eAxis)//Y-
            {
                if (sCmd != null)
                {
                    sCmd.sCmd = string.Format("ROTATION(\"Y\",{0:F4})", -dAngle);
                    sCmd.sKey = eMsKey.KG_ROTATION;
                }
                else
                {
                    sCmd = new CCmdData(string.Format("ROTATION(\"Y\",{0:F4})", -dAngle), eMsKey.KG_ROTATION);
                }
                sTip = string.Format("旋转(\"Y\",{0:F4})", -dAngle);
            }
            else if (enumAxis.ZPlus == eAxis)//Z+
            {
                if (sCmd != null)
                {
                    sCmd.sCmd = string.Format("ROTATION(\"Z\",{0:F4})", dAngle);
                    sCmd.sKey = eMsKey.KG_ROTATION;
                }
                else
                {
                    sCmd = new CCmdData(string.Format("ROTATION(\"Z\",{0:F4})", dAngle), eMsKey.KG_ROTATION);
                }
                sTip = string.Format("旋转(\"Z\",{0:F4})", dAngle);
            }
            else if (enumAxis.ZMinus == eAxis)//Z-
            {
                if (sCmd != null)
                {
                    sCmd.sCmd = string.Format("ROTATION(\"Z\",{0:F4})", -dAngle);
                    sCmd.sKey = eMsKey.KG_ROTATION;
                }
                else
                {
                    sCmd = new CCmdData(string.Format("ROTATION(\"Z\",{0:F4})", -dAngle), eMsKey.KG_ROTATION);
                }
                sTip = string.Format("旋转(\"Z\",{0:F4})", -dAngle);
            }
            else
            {
                // For an axis value outside the six listed, no command or tip is set and -1 is
                // returned.
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 当以目标要素的点为参照坐标平移
        /// </summary>
        /// <param name="eType">坐标系类型</param>
        /// <param name="cGeoCell">图形数据</param>
        /// <param name="bOffset">目标坐标轴上的标记 X，Y，Z顺序
        /// 当 X为true 表示沿X轴平移
        /// 当 Y为true 表示沿Y轴平移
        /// 当 Z为true 表示沿Z轴平移
        /// </param>
        /// <param name="sCmd">出入的图形指令，如果为null.new 新对象</param>
        /// <param name="sTip">车头显示信息</param>
        /// <returns>0正确，<0错误</returns>
        public int Offset_ByGeo(enumPcsType eType, CGeoDataCell cGeoCell, bool[] bOffset, ref CCmdData sCmd, ref string sTip)
        {
            // The feature's actual point supplies the offset, and bOffset picks which of its X, Y
            // and Z components are used. bOffset needs at least three entries, or the indexing
            // below throws.
            double[] dOffset = new double[3]
            {
               cGeoCell.cActPnt.X, cGeoCell.cActPnt.Y, cGeoCell.cActPnt.Z
            };

            string sRecord = "";//变换记录字符串
            if (eType == enumPcsType.eAct)
            {
                cActPcs.Offset_ByGeo(cGeoCell.sName, dOffset, bOffset, ref sRecord);
            }
            else
            {
                cNorPcs.Offset_ByGeo(cGeoCell.sName, dOffset, bOffset, ref sRecord);
            }

            // Builds the axis list for the command by putting CPubData.sSplitFlag in front of each
            // selected axis letter.
            string sOffsetAxis = "";
            if (!bOffset[0]) dOffset[0] = 0;
            else
            {
                sOffsetAxis += CPubData.sSplitFlag + "X";
            }

            if (!bOffset[1]) dOffset[1] = 0;
            else
            {
                sOffsetAxis += CPubData.sSplitFlag + "Y";
            }

            if (!bOffset[2]) dOffset[2] = 0;
            else
            {
                sOffsetAxis += CPubData.sSplitFlag + "Z";
            }

            sOffsetAxis.Trim();
            // When no axis is selected, -1 is returned and no command or tip is set.
            if (sOffsetAxis.Length <= 0) return -1;

            // Drops the first character, the start of the leading separator. With a one-character
            // separator such as ',', the flags {true, false, true} give ",X,Z" and then "X,Z".
            sOffsetAxis = sOffsetAxis.Remove(0, 1);
            if (sCmd != null)
            {
                // The command records the feature name and the selected axes, not the coordinates,
                // so replaying it reads the point from the named feature again.
                sCmd.sCmd = string.Format("OFFSET(\"{0}\", \"{1}\")", cGeoCell.sName, sOffsetAxis);
                sCmd.sKey = eMsKey.KG_OFFSET;
            }
            else
            {
                sCmd = new CCmdData(string.Format("OFFSET(\"{0}\", \"{1}\")", cGeoCell.sName, sOffsetAxis), eMsKey.KG_OFFSET);
            }
            sTip = string.Format("元素平移(\"{0}\", \"{1}\")", cGeoCell.sName, sOffsetAxis);
            return 0;
        }

        /// <summary>
        /// 当以沿原点平移
        /// </summary>
        /// <param name="eType">坐标系类型</param>
        /// <param name="dx">沿X轴移动值</param>
        /// <param name="dy">沿Y轴移动值</param>
        /// <param name="dz">沿Z轴移动值</param>
        /// <param name="sCmd">出入的图形指令，如果为null.new 新对象</param>
        /// <param name="sTip">车头显示信息</param>
        /// <returns>0正确，<0错误</returns>
        public int Offset_ByValue(enumPcsType eType, double dx, double dy, double dz, ref CCmdData sCmd, ref string sTip)
        {
            string sRecord = "";//变换记录字符串
            if (eType == enumPcsType.eAct)
            {
                // The three distances go straight to the chosen system, and this method always
                // returns 0.
                cActPcs.Offset_ByValue(dx, dy, dz, ref sRecord);
            }
            else
            {
                cNorPcs.Offset_ByValue(dx, dy, dz, ref sRecord);
            }

            if (sCmd != null)
            {
                // F3 rounds only the recorded text to three decimals; for example, dx 1.23456 is
                // written as 1.235, while the system received the unrounded value.
                sCmd.sCmd = string.Format("OFFSET-VALUE({0:F3}, {1:F3}, {2:F3})", dx, dy, dz);
                sCmd.sKey = eMsKey.KG_OFFSET_VALUE;
            }
            else
            {
                sCmd = new CCmdData(string.Format("OFFSET-VALUE({0:F3}, {1:F3}, {2:F3})", dx, dy, dz), eMsKey.KG_OFFSET_VALUE);
            }
            // The tip shows the same three-decimal values as the command.
            sTip = string.Format("平移({0:F3}, {1:F3}, {2:F3})", dx, dy, dz);
            return 0;
        }

        /// <summary>
        /// 刚体变换串联，采用连乘
        /// </summary>
        /// <param name="dRotate">旋转矩阵，9个元素</param>
        /// <param name="dOffset">位置向量，3个元素</param>
        /// <returns>0成功，<0失败</returns>
        public int Concatenate(double[] dRotate, double[] dOffset)
        {
            // Rejects arrays of the wrong size with -1 before any state is changed; a null array
            // throws here.
            if (dRotate.Length != 9 || dOffset.Length != 3)
            {
                return -1;
            }

            // dRotate is read row by row: elements 0 to 2 fill row 0, 3 to 5 fill row 1, and 6 to
            // 8 fill row 2.
            double[,] cMx = new double[3, 3];
            cMx[0, 0] = dRotate[0];
            cMx[0, 1] = dRotate[1];
            cMx[0, 2] = dRotate[2];
            cMx[1, 0] = dRotate[3];
            cMx[1, 1] = dRotate[4];
            cMx[1, 2] = dRotate[5];
            cMx[2, 0] = dRotate[6];
            cMx[2, 1] = dRotate[7];
            cMx[2, 2] = dRotate[8];

            // Only the current actual system is changed; the nominal system and both lists are
            // untouched.
            cActPcs.Concatenate(cMx, dOffset);
            // Runs right after the concatenation on the same system, so it works on the updated
            // transform.
            cActPcs.CoMatrixInv();
            return 0;
        }

        #region GetObjectData 实现

        /// <summary>
        /// 序列化函数
        /// </summary>
        /// <param name="info">序列化属性对象</param>
        /// <param name="context">上下文序列化位置</param>
        protected CPcsManageData(SerializationInfo info, StreamingContext context)
        {
            // Property initializers run before this body, so for an unhandled version the object
            // keeps freshly constructed lists and systems.
            object p = info.GetValue("ePcsManageData_Ver", typeof(ePcsManageData_Ver));
            if (p is ePcsManageData_Ver)
            {
                ePcsManageData_Ver ver = (ePcsManageData_Ver)p;
                switch (ver)
                {
                    case ePcsManageData_Ver.versionNum_202003:
                        {
                            // Keys must match the names written by GetObjectData.
                            cActPcs = (CCoordSystem)info.GetValue("cActPcs", typeof(CCoordSystem));
                            cNorPcs = (CCoordSystem)info.GetValue("cNorPcs", typeof(CCoordSystem));
                            cActPcsList = (CPcsList)info.GetValue("cActPcsList", typeof(CPcsList));
                            cNorPcsList = (CPcsList)info.GetValue("cNorPcsList", typeof(CPcsList));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 序列化函数
        /// </summary>
        /// <param name="info">序列化属性对象</param>
        /// <param name="context">上下文序列化位置</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the version tag first, then the four members under their property names. A
            // new layout needs a new enum value and a matching case in the deserializing
            // constructor.
            info.AddValue("ePcsManageData_Ver", ePcsManageData_Ver.versionNum_202003);
            info.AddValue("cActPcs", cActPcs);
            info.AddValue("cNorPcs", cNorPcs);
            info.AddValue("cActPcsList", cActPcsList);
            info.AddValue("cNorPcsList", cNorPcsList);
        }

        #endregion GetObjectData 实现
    }
}
