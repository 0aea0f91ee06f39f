/*
 * Holds the data of one measured element and supplies default behaviour that subclasses override:
 * note position, output generation, geometry terms and the list of tolerance items. The tolerance
 * items are reached by reflection, using a property named after each enumElementItem member. Those
 * per-item flags are rolled up into the shared cElePara (UpdateOutputState, UpdateDisplayState)
 * and graded by GetGeoDevDeg. Serialization is versioned and stores sInfo and cElePara only.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 量測元素項目資料。</summary>
    /// \brief  量測元素項目資料。
    [Serializable]
    public class CEleData : ISerializable
    {
        /// <summary>
        /// Shared parameter object whose bOutput and bDisplay are overwritten by UpdateOutputState
        /// and UpdateDisplayState, so it must be set through SetElementPara or deserialization
        /// before those calls.
        /// </summary>
        public CElementPara cElePara { get; set; } = null;
        /// <summary>
        /// Not written by GetObjectData, so it is null after deserialization until an owner calls
        /// SetCreateData, as CElement's deserialization constructor does.
        /// </summary>
        public CEleCreateData cCreateData { get; set; } = null;
        /// <summary>量測元素資訊。</summary>
        public string sInfo { get; set; } = "";
        public CEleData()
        {
        }

        /// <summary>
        /// Stores the reference itself; CElement calls this so the data and the element share one
        /// parameter object.
        /// </summary>
        public void SetElementPara(CElementPara cPara)
        {
            this.cElePara = cPara;
        }

        public void SetCreateData(CEleCreateData cPara)
        {
            this.cCreateData = cPara;
        }

        /// <summary>
        /// The as cast gives null when the runtime type is not CNormalGeometory or derived from it,
        /// so callers must check the result.
        /// </summary>
        public CNormalGeometory NormGeo()
        {
            return this as CNormalGeometory;
        }

        public CSpecialGeometory SpecGeo()
        {
            return this as CSpecialGeometory;
        }

        /// <summary>
        /// The base copy moves only sInfo and leaves the cElePara and cCreateData links untouched,
        /// because CElement.CopyTo re-links them to the target's own objects; cEle must not be
        /// null.
        /// </summary>
        public virtual Boolean CopyTo(CEleData cEle)
        {
            cEle.sInfo = this.sInfo;

            return true;
        }

        /// <summary>
        /// Default note anchor is the origin with direction (0, 0, 1); IPcs is not used here.
        /// </summary>
        public virtual Boolean GetNotePosition(IDataTransFormPcs IPcs,  ref double dx, ref double dy, ref double dz, ref double di, ref double dj, ref double dk)
        {
            dx = 0;
            dy = 0;
            dz = 0;
            di = 0;
            dj = 0;
            dk = 1;
            return true;
        }

        #region Project

        public virtual void FinishProcess(IDataTransFormPcs IPcs)
        {
            return;
        }

        public virtual void ReEvaluate(IDataTransFormPcs IPcs = null)
        {

        }
        #endregion


        #region Output 

        public virtual Boolean GenOutputData(COutputData cOutData)
        {
            return true;
        }
        #endregion
        #region Dynamic tol calculation

        public virtual List<CItemTol> GetAllTolItems(IDataTransFormPcs IPcs)
        {
            List<CItemTol> OutCITol = new List<CItemTol>();

            OutCITol.Clear();
            return OutCITol;
        }

        /// <summary>
        /// GetGeoDevDeg calls this parameterless overload, so a subclass must override it for its
        /// items to be graded; the base returns an empty list.
        /// </summary>
        public virtual List<CItemTol> GetAllTolItems()
        {
            List<CItemTol> OutCITol = new List<CItemTol>();

            OutCITol.Clear();
            return OutCITol;
        }

        public virtual Boolean GetGeoTerms(IDataTransFormPcs IPcs, ref int nType, ref string sName, ref double[] dData)
        {
            return false;
        }

        /// <summary>
        /// Picks the worst grade among items marked for output. Example: an in-tolerance item with
        /// nDevDegree -2 sets Dev to -2. Next, an item above its upper limit with dDev 0.15 and dUp
        /// 0.1 gives 0.05, which replaces -2 because it is the first excess. Then an item below its
        /// lower limit with dDev -0.3 and dDn -0.1 gives -0.2, which wins on size, so Dev is -0.2
        /// and bIsDevOver is true. Items whose nState is not 0, 1 or -1 are skipped.
        /// </summary>
        public int GetGeoDevDeg(ref Boolean bIsDevOver, ref double Dev)
        {
            List<CItemTol> cItems = GetAllTolItems();
            double maxFormDev = 0;
            Boolean bIsOver = false;
            for (int i = 0; i < cItems.Count; i++)
            {
                if (!cItems[i].bOutput)
                {
                    continue;
                }
                int nState = cItems[i].T.nState;
                // In-tolerance grades compete only while no item has been out of tolerance; after
                // the first excess they are ignored.
                if (nState == 0)
                {
                    if (!bIsOver)
                    {
                        if (Math.Abs(cItems[i].T.nDevDegree) > Math.Abs(maxFormDev))
                        {
                            maxFormDev = cItems[i].T.nDevDegree;
                        }
                    }

                }
                else if (1 == nState)
                {
                    double dDevDegree = cItems[i].T.dDev - cItems[i].T.dUp;
                    // The first excess replaces any in-tolerance grade; later ones compete by size.
                    if (!bIsOver || Math.Abs(dDevDegree) > Math.Abs(maxFormDev))
                    {
                        maxFormDev = dDevDegree;
                    }
                    bIsOver = true;
                }
                else if (-1 == nState)
                {
                    double dDevDegree = cItems[i].T.dDev - cItems[i].T.dDn;
                    // The first excess replaces any in-tolerance grade; later ones compete by size.
                    if (!bIsOver || Math.Abs(dDevDegree) > Math.Abs(maxFormDev))
                    {
                        maxFormDev = dDevDegree;
                    }
                    bIsOver = true;
                }
            }

            bIsDevOver = bIsOver;
            Dev = maxFormDev;
            // Returns 0 in every case; the results come back through the ref parameters.
            return 0;
        }

        // 打開/關閉項目輸出
        public Boolean SetEleItemOutput(enumElementItem eItem, Boolean bOutput)
        {
            // Returns false when the element has no property named after eItem.
            CItemTol curItem = GetItem(eItem);
            if (curItem == null)
            {
                return false;
            }
            curItem.bOutput = bOutput;
            return true;
        }
        //打開/關閉項目顯示
        public Boolean SetEleItemDisplay(enumElementItem eItem, Boolean bDisplay)
        {
            CItemTol curItem = GetItem(eItem);
            if (curItem == null)
            {
                return false;
            }
            curItem.bDisplay = bDisplay;
            return true;
        }

        protected void GenOutputCellData(COutputData OutData, CItemTol pItem)
        {
            if (OutData == null || pItem == null)
            {
                return;
            }

            // Only an item that is both displayed and output adds a cell; a null argument adds
            // nothing and raises no error.
            if ((pItem.bDisplay == true) && (pItem.bOutput == true))
            {
                // generate 1 output cell data, if bDisplay and bOutput flag are valid
                CEleOutputCellData data = new CEleOutputCellData();
                data.eItem = pItem.enumItem;
                data.sName = pItem.sOutName;
                data.nState = pItem.T.nState;
                data.dActual = pItem.dActualValue;
                data.dNormal = pItem.dNormalValue;
                data.dUpTol = pItem.T.dUp;
                data.dDnTol = pItem.T.dDn;
                data.dDev = pItem.T.dDev;
                data.dMax = pItem.T.dMax;
                data.dMin = pItem.T.dMin;
                data.dBon = pItem.T.dBON;
                data.nDevDegree = pItem.T.nDevDegree;
                OutData.cItemList.Add(data);
            }
        }

        public CItemTol GetItem(enumElementItem item)
        {
            // Resolves the item by the enum member's name, so a member X reads this object's
            // public property X; null when no such property exists.
            PropertyInfo pinfoItem = this.GetType().GetProperty(item.ToString());
            if (null != pinfoItem)
            {
                return (CItemTol)pinfoItem.GetValue(this, null);
            }
            return null;
        }

        public Boolean UpdateOutputState()
        {
            // Reset first, so the result is false when no item exists or none is marked for
            // output.
            cElePara.bOutput = false;
            //逐項檢查輸出旗標
            for (int i = 0; i < Enum.GetValues(typeof(enumElementItem)).Length; i++)
            {
                // Each index from 0 to the member count minus one is cast to enumElementItem and
                // resolved by name through GetItem.
                CItemTol ItemTolChk = this.GetItem((enumElementItem)i);
                if (null != ItemTolChk && ItemTolChk.bOutput == true)
                {
                    cElePara.bOutput = true;
                    break;
                }
            }
            return cElePara.bOutput;


        }

        public Boolean UpdateDisplayState()
        {
            this.cElePara.bDisplay = false;
            //逐項檢查顯示旗標
            for (int i = 0; i < Enum.GetValues(typeof(enumElementItem)).Length; i++)
            {
                CItemTol ItemTolChk = this.GetItem((enumElementItem)i);
                if (null != ItemTolChk && ItemTolChk.bDisplay == true)
                {
                    this.cElePara.bDisplay = true;
                    break;
                }
            }
            return this.cElePara.bDisplay;
        }
        #endregion

        #region 序列化
        public enum enumCEleData_Ver
        {
            versionNum_201902 = 201902
        }

        //反序列化必須實現的構造函數
        protected CEleData(SerializationInfo info, StreamingContext context)
        {
            // A record without this tag makes GetValue throw; any tag value other than the known
            // one falls to default and leaves sInfo at "" and cElePara at null.
            object objRes = info.GetValue("enumCEleData_Ver", typeof(enumCEleData_Ver));
            if (objRes == null)
            {
                return;
            }

            enumCEleData_Ver enumVer;
            if (!(objRes is enumCEleData_Ver))
            {
                return;
            }

            enumVer = (enumCEleData_Ver)objRes;
            switch (enumVer)
            {
                case enumCEleData_Ver.versionNum_201902:
                    {
                        this.sInfo = (string)info.GetValue("sInfo", typeof(string));
                        this.cElePara = (CElementPara)info.GetValue("cElePara", typeof(CElementPara));
                    }
                    break;
                default:
                    break;
            }
        }
        //序列化必須實現的方法
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCEleData_Ver", enumCEleData_Ver.versionNum_201902);
            info.AddValue("sInfo", this.sInfo);
            info.AddValue("cElePara", this.cElePara);
        }
        #endregion
    };
   
}
