/*
 * Turns measurement features into lines of DMIS text. Three builders format point, line and plane
 * feature definitions, and a fourth builds a construction statement from a list of feature labels.
 * Two switches map element-type and construction-mode enum values to the DMIS keywords that
 * statement needs. Numbers pass through string.Format without a culture, so the current culture
 * decides the decimal separator.
 */
using System.Collections.Generic;
using System.Text;

namespace Inspect_Model
{
    /// <summary>
    /// EZ生成的DMIS转成手机CG上识别的DMIS格式，EZ的dmis的参数格式与CG上需要的类型不一样，安此为准。
    /// </summary>
    public class DmisConvert
    {

        /// <summary>
        /// 定义一个没有补偿的坐标点
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        /// <param name="dZ"></param>
        /// <param name="dI"></param>
        /// <param name="dJ"></param>
        /// <param name="dK"></param>
        /// <returns></returns>
        private string DefNorPoint(string sName, double dX, double dY, double dZ, double dI, double dJ, double dK)
        {
            // Coordinates get three decimals and direction components six: "P1" with 1, 2, 3, 0,
            // 0, 1 gives F(P1)=FEAT/POINT,CART,1.000,2.000,3.000,0.000000,0.000000,1.000000 under
            // a culture that uses a point as separator.
            return string.Format("F({0})=FEAT/POINT,CART,{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6}", sName, dX, dY, dZ, dI, dJ, dK);
        }

        private string DefNorLine(string sName, double dX, double dY, double dZ, double dI, double dJ, double dK, double dNI, double dNJ, double dNK)
        {
            // After the three coordinates come two triples of six-decimal components in parameter
            // order, dI–dK then dNI–dNK, for an unbounded line.
            return string.Format("F({0})=FEAT/LINE,UNBND,CART,{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6},{7:F6},{8:F6},{9:F6}", sName, dX, dY, dZ, dI, dJ, dK, dNI, dNJ, dNK);
        }

        private string DefNorPlane(string sName, double dX, double dY, double dZ, double dI, double dJ, double dK)
        {
            // Same layout as DefNorPoint; only the keyword PLANE differs.
            return string.Format("F({0})=FEAT/PLANE,CART,{1:F3},{2:F3},{3:F3},{4:F6},{5:F6},{6:F6}", sName, dX, dY, dZ, dI, dJ, dK);
        }

        private string DefCons(string sName,string sEleType,string sMode,List<string> sList)
        {
            // Each label becomes ",FA(label)" in order, and the joined text follows the mode after
            // a space. So type "LINE", name "L3", mode "INTOF" and labels P1, P2 give
            // CONST/LINE,F(L3),INTOF ,FA(P1),FA(P2). An empty list leaves "CONST/LINE,F(L3),INTOF
            // " with a trailing space, and a null list throws.
            StringBuilder stringBuilder = new StringBuilder();

            string sData = "";

            for (int i = 0; i < sList.Count; i++)
            {
                sData = string.Format(",FA({0})", sList[i]);

                stringBuilder.Append(sData);
            }

            return string.Format("CONST/{0},F({1}),{2} {3}", sEleType,sName, sMode, stringBuilder.ToString());
        }

        /// <summary>
        /// Some keywords are shortened, such as CYLNDR for Cylinder and ELLIPS for Ellipse. Any
        /// value without a case returns an empty string rather than throwing.
        /// </summary>
        private string EleToDmis(enumEleType eEleType)
        {
            string sResult = "";

            switch (eEleType)
            {
                case enumEleType.Point:
                    sResult =  "POINT";
                    break;
                case enumEleType.Line:
                    sResult = "LINE";
                    break;
                case enumEleType.Plane:
                    sResult = "PLANE";
                    break;
                case enumEleType.Circle:
                    sResult = "CIRCLE";
                    break;
                case enumEleType.Arc:
                    sResult = "ARC";
                    break;
                case enumEleType.Cylinder:
                    sResult = "CYLNDR";
                    break;
                case enumEleType.Cone:
                    sResult = "CONE";
                    break;
                case enumEleType.Ellipse:
                    sResult = "ELLIPS";
                    break;
                case enumEleType.Torus:
                    sResult = "TORUS";
                    break;
                case enumEleType.Sphere:
                    sResult = "SPHERE";
                    break;
                case enumEleType.Curve:
                    sResult = "GCURVE";
                    break;
                case enumEleType.Surface:
                    sResult = "GSURF";
                    break;
                default:
                    break;
            }

            return sResult;
        }

        /// <summary>
        /// Maps each listed mode to its keyword, for example Intersect to INTOF and Combine to BF.
        /// Unlisted values give an empty string.
        /// </summary>
        private string ConsModeToDmis(enumConsMode eMode)
        {
            string sResult = "";

            switch (eMode)
            {
                case enumConsMode.Intersect:
                    sResult = "INTOF";
                    break;
                case enumConsMode.Project:
                    sResult = "PROJLI";
                    break;
                case enumConsMode.Symmetry:
                    sResult = "MIDLI";
                    break;
                case enumConsMode.Parallel:
                    sResult = "PARTO";
                    break;
                case enumConsMode.Perpendicular:
                    sResult = "PERPTO";
                    break;
                case enumConsMode.VectorOff:
                    sResult = "OFFSET";
                    break;
                case enumConsMode.Tangent:
                    sResult = "TANTO";
                    break;
                case enumConsMode.Combine:
                    sResult = "BF";
                    break;
                default:
                    break;
            }

            return sResult;
        }
    }
}
