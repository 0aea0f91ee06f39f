/*
 * Provides the template data used when creating new elements of one type: a template element, the
 * naming defaults in cEC_Ele, and a list of preset tolerances per item. Each subclass constructor
 * asks the element factory for an element of its type with the ManualTouch construction type. It
 * then points the template's cEcData at this object's cEC_Ele, so both refer to the same naming
 * data. CopyPublicDataTo names the template and applies it to a new element, and the item methods
 * read or update the template's items and presets.
 */
using System;
using System.Collections.Generic;

using System.Linq;
using CodeData;

namespace Inspect_Model
{
    /// <summary>
    /// Preset tolerance for one element item: whether it applies and its upper and lower limits.
    /// </summary>
    public class CEC_PreSetTol
    {
        public enumElementItem eItem { get; set; } = enumElementItem.NU;

        public bool bIsSetTol { get; set; } = true;

        public double dUpTol { get; set; }
        public double dDnTol { get; set; }

        public CEC_PreSetTol(enumElementItem eIt, bool isSet, double up, double dn)
        {
            eItem = eIt;
            bIsSetTol = isSet;
            dUpTol = up;
            dDnTol = dn;
        }

        /// <summary>
        /// Copies into an existing object; CEC_EnvDataBase.CopyTo does not call this and shares the
        /// preset objects instead.
        /// </summary>
        public void CopyTo(CEC_PreSetTol preSetTol)
        {
            preSetTol.eItem = this.eItem;
            preSetTol.bIsSetTol = this.bIsSetTol;
            preSetTol.dUpTol = this.dUpTol;
            preSetTol.dDnTol = this.dDnTol;
        }
    }

    //默认数据库
    public class CEC_EnvDataBase
    {
        /// <summary>
        /// No initializer; the subclass constructors set it, and the item methods return false or
        /// null while it is null.
        /// </summary>
        public CElement cElementData { get; set; }

        public CEC_EleData cEC_Ele { get; set; } = new CEC_EleData();

        public List<CEC_PreSetTol> PreSetList { get; set; } = new List<CEC_PreSetTol>();

        public CEC_EnvDataBase()
        {
        }

        public virtual void ResetDef(enumEleType eleType)
        {
            this.cEC_Ele.ResetDef(eleType);
        }

        
        public virtual  bool CopyPublicDataTo(CElement cEle)
        {
            // A null cEle returns false before anything changes.
            if (cEle == null)
                return false;

            // The template is renamed before its data is copied, so the new element receives
            // prefix plus current counter; nCount is not advanced here, so two calls in a row give
            // the same name.
            cElementData.cPara.sName = GetEleName();

            if (cEle != null)
            {
                cElementData.CopyPublicDataTo(cEle);
                // Assigned by reference, so the new element shares this naming data with the
                // template.
                cEle.cEcData = cEC_Ele;
                return true;
            }
            else
                return false;
        }

        public virtual  void CopyTo(CEC_EnvDataBase dataBase)
        {
            // Template and naming data are copied into the target's existing objects, so the
            // target's cElementData must already exist.
            this.cElementData.CopyTo(dataBase.cElementData);
            this.cEC_Ele.CopyTo(dataBase.cEC_Ele);
            // A new list, but holding the same CEC_PreSetTol objects, so editing a preset through
            // either database changes both.
            dataBase.PreSetList = new List<CEC_PreSetTol>(PreSetList);
        }

        public string GetEleName()
        {
            if (cEC_Ele == null)
                return null;

            // E.g. prefix A and nCount 3 give A3.
            return cEC_Ele.sNamePrefix + cEC_Ele.nCount.ToString();
        }

        public bool GetEleItemOutput(enumElementItem nItem)
        {
            if (cElementData == null)
                return false;

            // Reads the template's element-wide output flag from cPara.
            return cElementData.cPara.bOutput;
        }

        public bool GetEleItemDisplay(enumElementItem nItem)
        {
            if (cElementData == null)
                return false;

            return cElementData.cPara.bDisplay;
        }

        public bool SetEleItemOutput(enumElementItem eItem, bool bOutput)
        {
            if (cElementData == null)
                return false;

            // Delegates to the template's data object, which decides the result.
            return cElementData.cData.SetEleItemOutput(eItem,bOutput);
        }

        public bool SetEleItemDisplay(enumElementItem eItem, bool bDisplay)
        {
            if (cElementData == null)
                return false;

            return cElementData.cData.SetEleItemDisplay(eItem,bDisplay);
        }

        public  CEC_PreSetTol GetEleTolItem(enumElementItem eItem)
        {
            // Returns the first preset whose item matches; null when the list is null, empty or
            // has no match.
            if (PreSetList == null || PreSetList.Count <= 0)
                return null;

            for (int i = 0; i < PreSetList.Count; i++)
            {
                if (PreSetList[i].eItem == eItem)
                    return PreSetList[i];
            }

            return null;

        }

        public CItemTol GetEleItem(enumElementItem eItem)
        {
            if (cElementData == null)
                return null;

            return cElementData.cData.GetItem(eItem);
        }

        public bool SetEleItem(enumElementItem nItem, string rename, bool display, bool output, bool preSet, double up, double dn)
        {
            // When PreSetList is empty nothing is updated, not even the template item.
            if (this.PreSetList.Count <= 0)
                return false;

            if (cElementData == null)
                return false;

            // A matching preset, if any, takes the new flag and limits; the template's item, if
            // any, then receives all values through SetData.
            CEC_PreSetTol _preSetTol = GetEleTolItem(nItem);
            if (_preSetTol != null)
            {
                _preSetTol.bIsSetTol = preSet;
                _preSetTol.dUpTol = up;
                _preSetTol.dDnTol = dn;
            }
            CItemTol _def = cElementData.cData.GetItem(nItem);
            if (_def != null)
            {
                _def.SetData(nItem, rename , display, output, preSet, up, dn);
            }

            return false;
        }
    }

    //点默认数据库
    public class CEC_EnvPoint : CEC_EnvDataBase
    {        
        /// <summary>
        /// Point display style; ResetDef restores it and dShowSize along with the base naming data.
        /// </summary>
        public enumPntShowType eShowType { get; set; } = enumPntShowType.PieMark;

        //点的扩展显示大小
        public double dShowSize { get; set; } = 0.6;

        public CEC_EnvPoint()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Point.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void ResetDef(enumEleType eleType)
        {
            base.ResetDef(eleType);
            this.eShowType = enumPntShowType.PieMark;
            this.dShowSize = 0.6;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            // The target must be a CEC_EnvPoint, since the results of the casts below are written
            // to directly.
            base.CopyTo(dataBase);
            (dataBase as CEC_EnvPoint).eShowType = this.eShowType;
            (dataBase as CEC_EnvPoint).dShowSize = this.dShowSize;

        }
    }

    //线默认数据库
    public class CEC_EnvLine : CEC_EnvDataBase
    {
        /// <summary>
        /// Same pattern as the point database: a factory-built line template whose cEcData is this
        /// object's cEC_Ele; CopyTo adds nothing to the base copy.
        /// </summary>
        public CEC_EnvLine()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Line.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    //圆默认数据库
    public class CEC_EnvCircle : CEC_EnvDataBase
    {
        /// <summary>
        /// Circle template built the same way; no extra fields to copy.
        /// </summary>
        public CEC_EnvCircle()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Circle.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    //圆弧默认数据库
    public class CEC_EnvArc : CEC_EnvDataBase
    {
        /// <summary>
        /// Arc template built the same way; no extra fields to copy.
        /// </summary>
        public CEC_EnvArc()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Arc.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    //椭圆默认数据库
    public class CEC_EnvEllipse : CEC_EnvDataBase
    {
        /// <summary>
        /// Ellipse template built the same way; no extra fields to copy.
        /// </summary>
        public CEC_EnvEllipse()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Ellipse.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    //矩形默认数据库
    public class CEC_EnvRect : CEC_EnvDataBase
    {
        /// <summary>
        /// Rect template built the same way; no extra fields to copy.
        /// </summary>
        public CEC_EnvRect()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Rect.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }


}
