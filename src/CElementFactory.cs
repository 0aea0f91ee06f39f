/*
 * Builds a CElement from two strings by parsing the element type and the construction type. It
 * picks the geometry data class by type range and the creation data class by construction type. It
 * then links the element's parameter, data, creation data and note objects to each other.
 */
using System;

namespace Inspect_Model
{
    /// <summary>
    /// 元素工厂：按类型名和构造名创建元素，并连好各部分的引用
    /// </summary>
    public class CElementFactory
    {
        public CElementFactory()
        {
        }

        /// <summary>
        /// sType为元素类型名，sContruct为构造类型名；形状公差、形位公差和输出元素以
        /// ("Form"/"GD"/"Output", 元素类型名) 调用
        /// </summary>
        public CElement CreateElement(string sType, string sContruct)
        {
            enumEleType eType;
            enumEleContructType eContruct;
            // For "Form", "GD" and "Output" the second argument is the element type name;
            // otherwise the first argument is the type and the second the construction. A name
            // that Enum.TryParse cannot parse leaves the value at the enum's zero value.
            switch (sType)
            {
                case "Form":
                    Enum.TryParse(sContruct, out eType);
                    eContruct = enumEleContructType.ToleranceT;
                    break;
                case "GD":
                    Enum.TryParse(sContruct, out eType);
                    eContruct = enumEleContructType.ToleranceGD;
                    break;
                case "Output":
                    Enum.TryParse(sContruct, out eType);
                    eContruct = enumEleContructType.Output;
                    break;
                default:
                    Enum.TryParse(sType, out eType);
                    Enum.TryParse(sContruct, out eContruct);
                    break;
            }

            CElement cEle = new CElement(sContruct);
            cEle.cPara.eType = eType;
            //几何元素（Point..EdgePoint）
            if (eType >= enumEleType.Point && eType <= enumEleType.EdgePoint)
            {
                // Relies on the geometric types lying contiguously from Point to EdgePoint in
                // enumEleType. For example, CreateElement("Output", "Point") gets CNormalGeometory
                // and CCreateExport.
                cEle.cData = new CNormalGeometory();
            }
            else
            {
                cEle.cData = new CSpecialGeometory();
            }

            // Form elements (ToleranceT) and every unlisted construction fall to the plain
            // CEleCreateData.
            switch (eContruct)
            {
                case enumEleContructType.Cons:
                    cEle.cCreateData = new CCreateCons();
                    break;
                case enumEleContructType.ToleranceGD:
                    cEle.cCreateData = new CCreateGDT();
                    break;
                case enumEleContructType.Output:
                    cEle.cCreateData = new CCreateExport();
                    break;
                default:
                    cEle.cCreateData = new CEleCreateData();
                    break;
            }
            cEle.cCreateData.eContructType = eContruct;

            cEle.cData.SetElementPara(cEle.cPara);
            cEle.cData.SetCreateData(cEle.cCreateData);
            cEle.cCreateData.SetEleData(cEle.cData);
            cEle.cNoteData.SetData(cEle.cData, cEle.cPara);
            return cEle;
        }
    }
}
