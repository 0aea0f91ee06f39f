/*
 * Defines table text styles and a control appearance record whose colors are stored as Win32 color
 * integers from ColorTranslator.ToWin32. COutDataTextStyle and CInfoStyle extend
 * CTableTextBaseStyle. Their Copy and CopyTo run the base copy first and then add their own
 * values. Their serialization goes through the base constructor and GetObjectData before handling
 * a separate version key of their own. CFormAppearData stands alone and implements ISerializable
 * directly. Each public constructor starts by calling a reset method that sets the defaults.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CoordSystem;
using System.Security.Permissions;
using System.Runtime.Serialization;
using CodeData;


namespace Inspect_Model
{
    #region CStyle


    #region CBaseStyle

    /// <summary>
    /// 掩膜 输出数据表头风格
    /// </summary>
    [Serializable]
    public class COutDataTextStyle : CTableTextBaseStyle
    {
        public COutDataTextStyle()
        {
            // Calls the parameterless ReSet, not the piece-type overload declared below, so the
            // new instance that Copy creates starts from that reset before its values are
            // overwritten.
            ReSet();
        }

        public StringAlignment eSAlignment { get; set; }
        /// <summary>
        /// Holds a Win32 color integer like the inherited colors; ReSet(pieceType) sets it from
        /// gray (192, 192, 192), which ToWin32 packs as 192 + 192*256 + 192*65536 = 12632256.
        /// </summary>
        public int RectBorCol { get; set; }

        public COutDataTextStyle(enumPieceType pieceType)
        {
            ReSet(pieceType);
        }

        /// <summary>
        /// Creates the copy with the default constructor; base.CopyTo then fills the inherited
        /// values, and the two lines after it fill the values declared here.
        /// </summary>
        public override CTableTextBaseStyle Copy()
        {
            COutDataTextStyle newStyle = new COutDataTextStyle();
            base.CopyTo(newStyle);
            newStyle.eSAlignment = eSAlignment;
            newStyle.RectBorCol = RectBorCol;
            return newStyle;
        }

        public override void CopyTo(CTableTextBaseStyle cStyle)
        {
            // The target must be a COutDataTextStyle: the as casts below give null for any other
            // type, and setting a property on that null throws a NullReferenceException after the
            // base values have already been copied.
            base.CopyTo(cStyle);
            (cStyle as COutDataTextStyle).RectBorCol = RectBorCol;
            (cStyle as COutDataTextStyle).eSAlignment = eSAlignment;
        }

        public void ReSet(enumPieceType pieceType)//根据模式不同
        {
            // Only DataColNamePiece and DataItemPiece set a background; for any other piece type
            // BackColor keeps its current value, while the values below are set for every type.
            if (pieceType == enumPieceType.DataColNamePiece)
            {
                this.BackColor = System.Drawing.ColorTranslator.ToWin32(Color.FromArgb(230, 230, 230));
            }
            else if (pieceType == enumPieceType.DataItemPiece)
            {
                this.BackColor = System.Drawing.ColorTranslator.ToWin32(Color.FromArgb(181, 255, 255));
            }
            this.eSAlignment = StringAlignment.Center;
            this.TextFont = (new System.Drawing.Font("宋体", 10.5f));
            this.FontColor = System.Drawing.ColorTranslator.ToWin32(Color.Black);
            this.BorderThick = 1;
            // ToWin32 puts red in the low byte, then green, then blue, so Color.FromArgb(0, 128,
            // 255) becomes 0 + 128*256 + 255*65536 = 16744448.
            this.BorderColor = System.Drawing.ColorTranslator.ToWin32(Color.FromArgb(0, 128, 255));
            this.RectBorCol = System.Drawing.ColorTranslator.ToWin32(Color.FromArgb(192, 192, 192));
        }

        #region//序列化
        /// <summary>
        /// Each style level keeps its own version key, so the base class and this class can change
        /// their stored layout independently.
        /// </summary>
        private enum enumOutDataTextStyle_Ver
        {
            versionNum_201902 = 1,
        }

        /// <summary>
        /// The base constructor runs first and reads the inherited keys; with an unrecognised
        /// version of this class, eSAlignment and RectBorCol are simply not read.
        /// </summary>
        protected COutDataTextStyle(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            object value = info.GetValue("enumOutDataTextStyle_Ver", typeof(enumOutDataTextStyle_Ver));

            if (value != null && value is enumOutDataTextStyle_Ver)
            {
                enumOutDataTextStyle_Ver ver = (enumOutDataTextStyle_Ver)value;
                switch (ver)
                {
                    case enumOutDataTextStyle_Ver.versionNum_201902:
                        this.eSAlignment = (StringAlignment)info.GetValue("eSAlignment", typeof(StringAlignment));
                        this.RectBorCol = (Int32)info.GetValue("RectBorCol", typeof(Int32));
                        break;
                }
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base values are written first, matching the base-first order of the reading
            // constructor. The version key of this class shares one SerializationInfo with the
            // base keys, so its name must differ from every key the base writes.
            base.GetObjectData(info, context);
            info.AddValue("enumOutDataTextStyle_Ver", enumOutDataTextStyle_Ver.versionNum_201902);
            info.AddValue("eSAlignment", eSAlignment);
            info.AddValue("RectBorCol", RectBorCol);
        }
        #endregion
    }

    //CInfoStyle
    [Serializable]
    public class CInfoStyle : CTableTextBaseStyle
    {
        public StringAlignment eKeyAlignment { get; set; }
        public StringAlignment eValueAlignment { get; set; }
        public Int32 RectBorCol { get; set; }
        public enumBorderStyle eBorderStyle { get; set; }

        public CInfoStyle()
        {
            // Reset sets the inherited background, font, font color and border values as well as
            // the four properties declared in this class.
            Reset();
        }

        public override CTableTextBaseStyle Copy()
        {
            CInfoStyle newStyle = new CInfoStyle();
            base.CopyTo(newStyle);
            newStyle.eKeyAlignment = eKeyAlignment;
            newStyle.eValueAlignment = eValueAlignment;
            newStyle.RectBorCol = RectBorCol;
            newStyle.eBorderStyle = eBorderStyle;

            return newStyle;
        }

        public override void CopyTo(CTableTextBaseStyle cStyle)
        {
            // As in COutDataTextStyle, the target must be a CInfoStyle; otherwise the as casts
            // below yield null and the first assignment throws after the base copy has run.
            base.CopyTo(cStyle);
            (cStyle as CInfoStyle).eKeyAlignment = eKeyAlignment;
            (cStyle as CInfoStyle).eValueAlignment = eValueAlignment;
            (cStyle as CInfoStyle).RectBorCol = RectBorCol;
            (cStyle as CInfoStyle).eBorderStyle = eBorderStyle;
        }

        public void Reset()
        {
            // ToWin32 turns (181, 255, 255) into 181 + 255*256 + 255*65536 = 16777141, the same
            // background as the DataItemPiece case of COutDataTextStyle.
            this.BackColor = System.Drawing.ColorTranslator.ToWin32(Color.FromArgb(181, 255, 255));
            this.eKeyAlignment = StringAlignment.Center;
            this.eValueAlignment = StringAlignment.Center;
            this.TextFont = (new System.Drawing.Font("宋体", 10.5f));
            this.FontColor = System.Drawing.ColorTranslator.ToWin32(Color.Black);
            this.BorderThick = 1;
            this.BorderColor = System.Drawing.ColorTranslator.ToWin32(Color.FromArgb(0, 128, 255));
            this.RectBorCol = System.Drawing.ColorTranslator.ToWin32(Color.FromArgb(192, 192, 192));
            this.eBorderStyle = enumBorderStyle.Style1;
        }

        #region//序列化
        private enum enumInfoStyle_Ver
        {
            versionNum_201902 = 1,
        }

        protected CInfoStyle(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the version key of this class after the base constructor has consumed the
            // inherited keys; only versionNum_201902 loads the four values declared here.
            object value = info.GetValue("enumInfoStyle_Ver", typeof(enumInfoStyle_Ver));
            if (value != null && value is enumInfoStyle_Ver)
            {
                enumInfoStyle_Ver ver = (enumInfoStyle_Ver)value;
                switch (ver)
                {
                    case enumInfoStyle_Ver.versionNum_201902:
                        this.eKeyAlignment = (StringAlignment)info.GetValue("eKeyAlignment", typeof(StringAlignment));
                        this.eValueAlignment = (StringAlignment)info.GetValue("eValueAlignment", typeof(StringAlignment));
                        this.RectBorCol = (Int32)info.GetValue("RectBorCol", typeof(Int32));
                        this.eBorderStyle = (enumBorderStyle)info.GetValue("eBorderStyle", typeof(enumBorderStyle));
                        break;
                }
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("enumInfoStyle_Ver", enumInfoStyle_Ver.versionNum_201902);
            info.AddValue("eKeyAlignment", eKeyAlignment);
            info.AddValue("eValueAlignment", eValueAlignment);
            info.AddValue("RectBorCol", RectBorCol);
            info.AddValue("eBorderStyle", eBorderStyle);
        }
        #endregion
    }
    #endregion



    /// <summary>
    /// 用于保存一个控件本身的表现形式
    /// </summary>
    [Serializable]
    public class CFormAppearData : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public CFormAppearData()
        {
            ReSet();
        }


        /// <summary>
        /// 检测项目显示风格
        /// </summary>
        public enumEvalItemStyle eEvalItem { get; set; }

        /// <summary>
        /// 边框 粗细
        /// </summary>
        public int BorderThick { get; set; }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public int BorderColor { get; set; }

        /// <summary>
        /// 边框类型是Rect 还是cir
        /// </summary>
        public enumBorderStyle eBorderStyle { get; set; }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public CFormAppearData Copy()
        {
            // The parameterless constructor runs ReSet before the initializer, and the initializer
            // then overwrites all four properties, so the result holds only this instance's
            // values.
            return new CFormAppearData()
            {
                eEvalItem = this.eEvalItem,
                BorderThick = this.BorderThick,
                BorderColor = this.BorderColor,
                eBorderStyle = eBorderStyle
            };
        }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <param name="cAppear"></param>
        public void CopyTo(CFormAppearData cAppear)
        {
            // Writes into an existing object instead of creating one, so other holders of cAppear
            // see the new values; a null cAppear throws at this first assignment.
            cAppear.eEvalItem = this.eEvalItem;

            //形状相关属性
            cAppear.BorderThick = this.BorderThick;
            cAppear.BorderColor = this.BorderColor;
            cAppear.eBorderStyle = eBorderStyle;
        }

        /// <summary>
        /// 重置 到初始值
        /// </summary>
        public void ReSet()//初始化赋值
        {
            this.eEvalItem = enumEvalItemStyle.Style1;

            //形状相关属性
            this.BorderThick = 1;
            // Same border color integer as the text styles: 16744448, from (0, 128, 255).
            this.BorderColor = System.Drawing.ColorTranslator.ToWin32(Color.FromArgb(0, 128, 255));
            this.eBorderStyle = enumBorderStyle.Style1;
        }

        #region//序列化
        private enum enumFormAppearData_Ver
        {
            versionNum_201902 = 1,
        }


        /// <summary>
        /// Unlike the public constructor, this one doesn't call ReSet, so with an unrecognised
        /// version the properties keep their type defaults, for example BorderThick 0 instead of 1.
        /// </summary>
        protected CFormAppearData(SerializationInfo info, StreamingContext context)
        {
            object value = info.GetValue("enumFormAppearData_Ver", typeof(enumFormAppearData_Ver));

            if (value != null && value is enumFormAppearData_Ver)
            {
                enumFormAppearData_Ver ver = (enumFormAppearData_Ver)value;
                switch (ver)
                {
                    case enumFormAppearData_Ver.versionNum_201902:
                        this.eEvalItem = (enumEvalItemStyle)info.GetValue("eEvalItem", typeof(enumEvalItemStyle));
                        this.BorderThick = (Int32)info.GetValue("BorderThick", typeof(Int32));
                        this.BorderColor = (Int32)info.GetValue("BorderColor", typeof(Int32));
                        this.eBorderStyle = (enumBorderStyle)info.GetValue("eBorderStyle", typeof(enumBorderStyle));
                        break;
                }
            }
        }

        /// <summary>
        /// Declared virtual, so a derived class can override it, call this method and add its own
        /// keys beside these.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumFormAppearData_Ver", enumFormAppearData_Ver.versionNum_201902);
            info.AddValue("eEvalItem", eEvalItem);
            info.AddValue("BorderThick", BorderThick);
            info.AddValue("BorderColor", BorderColor);
            info.AddValue("eBorderStyle", eBorderStyle);
        }
        #endregion
    }

    #endregion
}
