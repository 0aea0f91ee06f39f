/*
 * Holds the settings for building a geometric element from other elements. These are a
 * construction mode, a use mode and the related elements, kept both as objects and as a parallel
 * list of their names. Only the names, the modes and a version tag go through binary
 * serialization, so after loading cRelElements is empty until SetRelElements or AddRelElements
 * refills it. Subclasses override GetConsData and use the protected helpers. GetCombinatePnt turns
 * each related element's nominal or actual position and direction into a theory point, GetFitPnt
 * gathers their measured points, and ReCallGeo copies the first related element into a destination
 * geometry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CodeData;

namespace Inspect_Model
{
    [Serializable]
    public class CCreateCons : CEleCreateData
    {
        /// <summary>
        /// Version tag written by GetObjectData and checked by the deserialization constructor; a
        /// stream carrying any other value leaves the modes and names at their defaults.
        /// </summary>
        public enum enumCCreateCons_Ver
        {
            versionNum_201902 = 201902,
        }

        public enumConsMode eConsMode { get; set; } = enumConsMode.Un;

        public enumUseMode eUseMode { get; set; } = enumUseMode.Both;

        /// <summary>
        /// Names of the related elements, kept in the same order as cRelElements by SetRelElements
        /// and AddRelElements; these are what GetRelCmds turns into commands and what serialization
        /// stores.
        /// </summary>
        public List<string> cRelEleNames { get; set; } = new List<string>();
        /// <summary>
        /// Related element objects; not serialized, so they exist only in memory, and ReCallGeo
        /// reads only the first entry.
        /// </summary>
        protected CElementList cRelElements { get; set; } = new CElementList();

        public void SetRelElements(CElementList lEleList)
        {
            // A null or empty list is ignored, leaving the current relations in place rather than
            // clearing them; ClearRelElements is the way to empty them.
            if (lEleList == null || lEleList.Count <= 0)
                return;

            cRelEleNames.Clear();
            cRelElements.Clear();
            // A copy of the passed list is stored, so the caller's list is never cleared here.
            cRelElements = lEleList.Copy();

            // Names are taken from the caller's list in order, so they line up index by index with
            // the copy stored above.
            foreach (var ele in lEleList)
            {
                cRelEleNames.Add(ele.cPara.sName);
            }
        }

        public void AddRelElements(CElement cEle)
        {
            if (cEle == null)
                return;

            // No duplicate check: adding the same element twice stores it and its name twice,
            // keeping both lists the same length.
            cRelEleNames.Add(cEle.cPara.sName);
            cRelElements.Add(cEle);
        }

        public void ClearRelElements()
        {
            cRelEleNames.Clear();
            cRelElements.Clear();
        }

        public CCreateCons()
        {
            // Tags the base-class construction type as Cons.
            eContructType = enumEleContructType.Cons;
        }

        protected CCreateCons(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Reads the fields written by GetObjectData after the base class has read its own;
            // cRelElements is not restored and stays as the empty list from its initializer.
            Object objVer = info.GetValue("enumCCreateCons_Ver", typeof(enumCCreateCons_Ver));
            if (objVer != null)
            {
                if (objVer is enumCCreateCons_Ver)
                {
                    enumCCreateCons_Ver enumTmp = (enumCCreateCons_Ver)objVer;
                    switch (enumTmp)
                    {
                        // The only version this class writes; the three values are read back by
                        // the same keys GetObjectData uses.
                        case enumCCreateCons_Ver.versionNum_201902:
                            {
                                eConsMode = (enumConsMode)info.GetValue("eConsMode", typeof(enumConsMode));
                                eUseMode = (enumUseMode)info.GetValue("eUseMode", typeof(enumUseMode));
                                cRelEleNames = (List<string>)info.GetValue("cRelEleNames", typeof(List<string>));
                                break;
                            }
                    }
                }
            }

        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // Always writes version 201902, the one case the deserialization constructor handles.
            info.AddValue("enumCCreateCons_Ver", enumCCreateCons_Ver.versionNum_201902);
            info.AddValue("eConsMode", eConsMode);
            info.AddValue("eUseMode", eUseMode);

            info.AddValue("cRelEleNames", cRelEleNames);
        }

        /// <summary>
        /// Base implementation builds nothing and returns -1; it is virtual so subclasses can
        /// supply the construction from cRelEleList, with bIsNor choosing nominal or actual values
        /// as in GetCombinatePnt.
        /// </summary>
        public virtual int GetConsData(IDataTransFormPcs IPcs, CElementList cRelEleList, bool bIsNor)
        {
            return -1;
        }

        public override CMeaPointList GetMeaPointList()
        {
            // Returns a copy, so callers such as GetFitPnt and ReShowGenMeaPnt can keep or edit
            // the points without changing this object's list.
            return cMeaPointList.Copy();
        }

        public override bool CopyTo(CEleCreateData cCreateData)
        {
            // Base fields are copied before the type check, so a target of another type still
            // receives them even though false is returned.
            base.CopyTo(cCreateData);
            CCreateCons cCreate = cCreateData as CCreateCons;
            if (cCreate == null)
                return false;
            cCreate.eConsMode = eConsMode;
            cCreate.eUseMode = eUseMode;

            // Both lists are duplicated, so later changes to either object's relations don't show
            // up in the other.
            cCreate.cRelElements = cRelElements.Copy();
            cCreate.cRelEleNames = new List<string>(cRelEleNames);

            return true;
        }

        public List<string> GetRelCmds()
        {
            List<string> cmds = new List<string>();
            string sCmd = "";

            // One command per related name in stored order; e.g. names Circle1 and Plane2 give
            // ADD-COMB("Circle1") then ADD-COMB("Plane2"), and no names give an empty list.
            for (int index = 0; index < cRelEleNames.Count; index++)
            {
                sCmd = string.Format("ADD-COMB(\"{0}\")", cRelEleNames[index]);
                cmds.Add(sCmd);
            }

            return cmds;
        }

        public CCmdData GetCmd(CodeData.eMsKey key)
        {
            // The mode is formatted by its enum member name, so the default mode Un gives
            // CONSTRUCT-GEO("Un").
            return new CCmdData(string.Format("CONSTRUCT-GEO(\"{0}\")", this.eConsMode), key);
        }

        //将相关要素的坐标转换为理论点
        protected int GetCombinatePnt(CElementList cRelEleList, IDataTransFormPcs IPcs, CMeaPointList cPntList, bool bIsNor)
        {
            // The output list is emptied first, so after the call it holds only the points built
            // here and the return value equals its count.
            cPntList.Clear();

            if (!bIsNor)
            {
                //组合计算，一定要清空，否则添加的测量点会依次累加
                cMeaPointList.Clear();
            }
           
            int nRes = 0;

            //将列传入的 对应要素 的 坐标 赋给内部点集，后续的构造直接按此点拟合
            for (int i = 0; i < cRelEleList.Count; i++)
            {
                // Elements without normal geometry are skipped, so the returned count can be
                // smaller than cRelEleList.Count; zero means no usable element.
                CNormalGeometory cEle = cRelEleList[i].cData.NormGeo();
                if (cEle != null)
                {
                    CMeaPoint tmpPnt = new CMeaPoint();
                    tmpPnt.eType = enumMeaPntType.Theory;
                    tmpPnt.dRadius = 0;

                    double x = 0.0;
                    double y = 0.0;
                    double z = 0.0;
                    double i1 = 0.0;
                    double j1 = 0.0;
                    double k1 = 0.0;

                    // bIsNor picks the element's nominal values; otherwise its actual values are
                    // used.
                    if (bIsNor)
                    {
                        x = cEle.X.dNormalValue;
                        y = cEle.Y.dNormalValue;
                        z = cEle.Z.dNormalValue;
                        i1 = cEle.I.dNormalValue;
                        j1 = cEle.J.dNormalValue;
                        k1 = cEle.K.dNormalValue;
                    }
                    else
                    {
                        x = cEle.X.dActualValue;
                        y = cEle.Y.dActualValue;
                        z = cEle.Z.dActualValue;
                        i1 = cEle.I.dActualValue;
                        j1 = cEle.J.dActualValue;
                        k1 = cEle.K.dActualValue;
                    }

                    // Position and direction are passed by reference through IPcs, and the values
                    // written back are what the point stores.
                    IPcs.GetOrgXYZ(ref x, ref y, ref z);
                    IPcs.GetOrgIJK(ref i1,ref j1, ref k1);

                    tmpPnt.X = x;
                    tmpPnt.Y = y;
                    tmpPnt.Z = z;
                    tmpPnt.I = i1;
                    tmpPnt.J = j1;
                    tmpPnt.K = k1;

                    cPntList.Add(tmpPnt);
                    nRes++;
                }
            }

            return nRes;
        }


        /// <summary>
        /// Flattens the measured points of every related element into cPntList, in element order
        /// then point order; e.g. elements with 3 and 4 points give 7 points, the first three from
        /// element 0. Each point is copied, null lists and null points are skipped, and the number
        /// added is returned.
        /// </summary>
        protected int GetFitPnt(CElementList cRelEleList, CMeaPointList cPntList)
        {
            cPntList.Clear();
            int nRes = 0;

            for (int i = 0; i < cRelEleList.Count; i++)
            {
                CMeaPointList cList = cRelEleList[i].cCreateData.GetMeaPointList();
                if (cList != null)
                {
                    //将点 按顺序赋给对应的元素
                    for (int j = 0; j < cList.Count; j++)
                    {
                        CMeaPoint tmpPnt = cList.Get(j);
                        if (tmpPnt != null)
                        {
                            cPntList.Add(tmpPnt.Copy());
                            nRes++;
                        }
                    }
                }
            }

            return nRes;
        }


        

        /// <summary>
        /// Replaces this object's measured points with a copy of the given element's; if that
        /// element reports no list, the current points are kept.
        /// </summary>
        protected void ReShowGenMeaPnt(CElement cEle)
        {
            CMeaPointList pntList = cEle.cCreateData.GetMeaPointList();
            if (pntList != null)
            {
                cMeaPointList = pntList.Copy();
            }
        }

        //复制原要素，并构造相应的点
        protected int ReCallGeo(CNormalGeometory cDest, IDataTransFormPcs IPcs, bool bIsNor)
        {
            // Returns -1 when there are no related elements, which is the state right after
            // deserialization until the list is refilled.
            if (cRelElements.Count <= 0)
                return -1;

            // Only the first related element is used; -2 means it has no normal geometry.
            CNormalGeometory cSrc = cRelElements[0].cData.NormGeo();
            if (cSrc == null)
                return -2;

            // All source data is copied first; the branch below then sets either the nominal or
            // the measured position and direction.
            cSrc.CopyTo(cDest);

            if (bIsNor)
            {
                // The nominal case copies the source's nominal XYZ and IJK directly, without
                // passing them through IPcs.
                double dx = 0.0, dy = 0.0, dz = 0.0, i = 0.0, j = 0.0, k = 0.0;
                cSrc.GetNorXYZ(ref dx, ref dy, ref dz);
                cSrc.GetNorIJK(ref i, ref j, ref k);
                cDest.SetNorXYZ(dx, dy, dz);
                cDest.SetNorIJK(i, j, k);
            }
            else
            {
                // The measured case takes the source's current point and vector through IPcs and
                // also copies its measured points into this object; bIsNor is always false on this
                // branch.
                cDest.SetMeaXYZIJK(cSrc.GetCurPnt(IPcs), cSrc.GetCurVec(IPcs), bIsNor);
                ReShowGenMeaPnt(cRelElements[0]);
            }

            return 0;
        }

    }
}
