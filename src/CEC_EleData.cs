/*
 * Holds the default settings for each kind of element: a display colour, a minimum point count, an
 * algorithm, a type name, and a name prefix that produces names for new elements together with the
 * counter nCount. ResetDef fills these for a given element type. The geometry types from Point to
 * Surface set all of them, while the later entries change only the colour, prefix and name,
 * leaving the point count and algorithm as they were. ChechIncIndex keeps nCount ahead of names
 * already in use, and ReSet sets it back to zero. CEC_EleItem carries per-item output, display and
 * rename settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Inspect_Model
{
    /// <summary>
    /// Settings for one element item: whether it is output and displayed, and an optional
    /// replacement label.
    /// </summary>
    public class CEC_EleItem
    {
        public enumElementItem eItem { get; set; } = enumElementItem.NU;

        public bool bOutput { get; set; }

        //公差标识重命名 例如真实位置度改为平面度
        public string sRename { get; set; } = "";

        public bool bDisplay { get; set; }

        public CEC_EleItem()
        {
            
        }
    }

    //默认图形数据库
    public class CEC_EleData
    {
        /// <summary>
        /// Counter appended to sNamePrefix when naming elements; ResetDef leaves it untouched.
        /// </summary>
        public long nCount { get; set; }

        public string sEleName { get; set; } = "";
        /// <summary>
        /// Default colour is red, and ResetDef restores it for every type.
        /// </summary>
        public Color Colors { get; set; } = Color.FromArgb(255, 0, 0);
        /// <summary>
        /// Minimum number of points, set per geometry type by ResetDef, e.g. 2 for a line and 9 for
        /// a torus.
        /// </summary>
        public int nMinPntNum { get; set; } = 1;
        public string sNamePrefix { get; set; } = "";
        public enumAlgorithmicType eCalMethod { get; set; } = enumAlgorithmicType.LSTSQR;

        /// <summary>
        /// Copies every property including the counter, so the target continues naming from the
        /// same number.
        /// </summary>
        public void CopyTo(CEC_EleData eleData)
        {
            eleData.nCount = this.nCount;
            eleData.sEleName = this.sEleName;
            eleData.Colors = this.Colors;
            eleData.nMinPntNum = this.nMinPntNum;
            eleData.sNamePrefix = this.sNamePrefix;
            eleData.eCalMethod = this.eCalMethod;
        }

        public CEC_EleData()
        {
        }

        public void ResetDef(enumEleType eleType)
        {
            // Types with no case below get only this colour reset.
            Colors = Color.FromArgb(255, 0, 0);
            switch (eleType)
            {
                case enumEleType.Point:
                    {
                        nMinPntNum = 1;
                        sNamePrefix = "点";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Point";
                        break;
                    }
                case enumEleType.Line:
                    {
                        nMinPntNum = 2;
                        sNamePrefix = "线";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Line";
                        break;
                    }
                case enumEleType.Circle:
                    {
                        nMinPntNum = 3;
                        sNamePrefix = "圆";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Circle";
                        break;
                    }
                case enumEleType.Arc:
                    {
                        nMinPntNum =3;
                        sNamePrefix = "圆弧";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Arc";
                        break;
                    }
                case enumEleType.Ellipse:
                    {
                        nMinPntNum =5;
                        sNamePrefix = "椭圆";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Ellipse";
                        break;
                    }
                case enumEleType.Slot:
                    {
                        nMinPntNum = 5;
                        sNamePrefix = "圆槽";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Slot";
                        break;
                    }
                case enumEleType.Rect:
                    {
                        nMinPntNum = 5;
                        sNamePrefix = "方槽";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Rect";
                        break;
                    }
                case enumEleType.Curve:
                    {

                        nMinPntNum = 3;
                        sNamePrefix = "曲线";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Curve";
                        break;
                    }
                case enumEleType.Plane:
                    {
                        nMinPntNum = 3;
                        sNamePrefix = "平面";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Plane";
                        break;
                    }
                case enumEleType.Cylinder:
                    {
                        nMinPntNum = 5;
                        sNamePrefix = "圆柱";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Cylinder";
                        break;
                    }
                case enumEleType.Cone:
                    {
                        nMinPntNum = 6;
                        sNamePrefix = "圆锥";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Cone";
                        break;
                    }
                case enumEleType.Sphere:
                    {
                        nMinPntNum = 5;
                        sNamePrefix = "球";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Sphere";
                        break;
                    }
                case enumEleType.Torus:
                    {
                        nMinPntNum = 9;
                        sNamePrefix = "圆环";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Torus";
                        break;
                    }
                case enumEleType.Surface:
                    {
                        nMinPntNum = 4;
                        sNamePrefix = "曲面";
                        eCalMethod = enumAlgorithmicType.DEFAULT;
                        sEleName = "Surface";
                        break;
                    }
                // From here on the cases set only the prefix and type name; nMinPntNum and
                // eCalMethod keep whatever an earlier call or the initializers left.
                case enumEleType.Angle:
                    {
                        sNamePrefix = "角度";
                        sEleName = "Angle";
                        break;
                    }
                case enumEleType.Distance:
                    {
                        sNamePrefix = "距离";
                        sEleName = "Distance";
                        break;
                    }
                case enumEleType.EdgePoint:
                    {
                        sNamePrefix = "棱点";
                        sEleName = "EdgePoint";
                        break;
                    }
                case enumEleType.Parallelism:
                    {
                        sNamePrefix = "平行度";
                        sEleName = "Parallelism";
                        break;
                    }
                case enumEleType.Angularity:
                    {
                        sNamePrefix = "倾斜度";
                        sEleName = "Angularity";
                        break;
                    }
                case enumEleType.Perpendicular:
                    {
                        sNamePrefix = "垂直度";
                        sEleName = "Perpendicular";
                        break;
                    }
                case enumEleType.Concentricity:
                    {
                        sNamePrefix = "同心度";
                        sEleName = "Concentricity";
                        break;
                    }
                case enumEleType.Coaxiality:
                    {
                        sNamePrefix = "同轴度";
                        sEleName = "Coaxiality";
                        break;
                    }
               
                case enumEleType.Symmetry:
                    {
                        sNamePrefix = "对称度";
                        sEleName = "Symmetry";
                        break;
                    }
                case enumEleType.Position:
                    {
                        sNamePrefix = "位置度";
                        sEleName = "Position";
                        break;
                    }
                case enumEleType.Crnout:
                    {
                        sNamePrefix = "圆跳动";
                        sEleName = "Crnout";
                        break;
                    }
                case enumEleType.Trnout:
                    {
                        sNamePrefix = "全跳动";
                        sEleName = "Trnout";
                        break;
                    }
                case enumEleType.PositionLine:
                    {
                        sNamePrefix = "线位置度";
                        sEleName = "Position_Line";
                        break;
                    }
                case enumEleType.PositionPlane:
                    {
                        sNamePrefix = "面位置度";
                        sEleName = "Position_Plane";
                        break;
                    }
                case enumEleType.CompositePosition:
                    {
                        sNamePrefix = "复合位置度";
                        sEleName = "Composite_Position";
                        break;
                    }
                // Straightness is stored under the type name Linearity.
                case enumEleType.Straightness:
                    {
                        sNamePrefix = "直线度";
                        sEleName = "Linearity";
                        break;
                    }
                case enumEleType.Circularity:
                    {
                        sNamePrefix = "圆度";
                        sEleName = "Circularity";
                        break;
                    }
                case enumEleType.Flatness:
                    {
                        sNamePrefix = "平面度";
                        sEleName = "Flatness";
                        break;
                    }
                case enumEleType.Cylindricity:
                    {
                        sNamePrefix = "圆柱度";
                        sEleName = "Cylindricity";
                        break;
                    }
                case enumEleType.CurveProfile:
                    {
                        sNamePrefix = "曲线轮廓度";
                        sEleName = "Curve_Profile";
                        break;
                    }
                case enumEleType.SurfaceProfile:
                    {
                        sNamePrefix = "曲面轮廓度";
                        sEleName = "Surface_Profile";
                        break;
                    }

                case enumEleType.TipInformation:
                    {
                        sNamePrefix = "报告显示信息";
                        sEleName = "TipInformation";
                        break;
                    }

                case enumEleType.CutPicture:
                    {
                        sNamePrefix = "截取图片";
                        sEleName = "CutPicture";
                        break;
                    }


                // This entry uses the single-letter prefix A with type name PCS, so its generated
                // names read A0, A1 and so on.
                case enumEleType.PcsEle:
                    {
                        sNamePrefix = "A";
                        sEleName = "PCS";
                        break;
                    }

                case enumEleType.ScanGroup:
                    {
                        sNamePrefix = "扫描组";
                        sEleName = "ScanGroup";
                        break;
                    }
            }
        }

        public void ReSet()
        {
            // Restarts numbering, so the next name from CEC_EnvDataBase.GetEleName ends in 0.
            this.nCount = 0;
        }

        /// <summary>
        /// If the prefix occurs in sEleName, the leading prefix-length characters are removed and
        /// the rest is parsed through CPubData.ToInt. When nCount is not above that number it
        /// becomes number + 1 and 0 is returned; otherwise -1 is returned with nCount unchanged.
        /// E.g. prefix A with nCount 3: A7 sets nCount to 8 and returns 0, while A2 returns -1.
        /// This keeps names from GetEleName past ones already used.
        /// </summary>
        public int ChechIncIndex(string sEleName)
        {
            // IndexOf finds the prefix anywhere in the name, while the removal below always strips
            // from position 0.
            if ( -1 !=sEleName.IndexOf(sNamePrefix))
            {
               int nIndex = CPubData.ToInt( sEleName.Remove(0, sNamePrefix.Length));
                if (nCount <= nIndex)
                {
                    nCount = nIndex + 1;
                    return 0;
                }
            }

            return -1;
        }
    }
}
