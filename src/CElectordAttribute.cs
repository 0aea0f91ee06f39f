/*
 * Holds the style settings of the result output panel and of table text, with copying and
 * versioned binary serialization for each. COutputBasicStyle carries the span data mode.
 * COutputStyle adds lists of output types and measurement columns plus four nested styles, while
 * COtherStyle adds nothing of its own and is the base of the cut-picture and tip-information
 * styles. CTableTextBaseStyle holds background, font, text and border settings, and COutTitStyle
 * adds a rectangle border color. Copy returns a new object and CopyTo fills an existing one;
 * through ISerializable each class level writes and reads its own private version key and fields,
 * and each derived deserialization constructor chains to its base, so base fields load first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Inspect_Model
{
    // 结果数据输出面板样式
    #region 类成员输出面板样式类
    [Serializable]
    public class COutputBasicStyle : ISerializable
    {
        #region 枚举定义
        /// <summary>
        /// The value is written under the key "enumOutputBasicStyle_Ver" and switched on when
        /// loading. A new stored field needs three changes: a new member here, a matching case in
        /// the constructor, and GetObjectData writing the new member.
        /// </summary>
        private enum enumOutputBasicStyle_Ver : int
        {
            versionNum_201902 = 1,
        }
        #endregion
        #region 属性
        /// <summary>
        /// 选择实测值组合序组 
        /// </summary>
        public enumSpanData_Mode ePubSpanData_Mode { get; set; } = enumSpanData_Mode.Style2;
        #endregion
        #region 方法
        public COutputBasicStyle() { }
        /// <summary>
        /// Copy函数，copy同类对象； 为了保证继承类能Copy到继承类对象，更新接口函数；
        /// </summary>
        /// <returns></returns>
        public virtual COutputBasicStyle Copy()
        {
            // Builds a fresh base instance, so calling Copy on the base type yields a
            // COutputBasicStyle; derived types override Copy to return their own type.
            COutputBasicStyle cStyle = new COutputBasicStyle();
            cStyle.ePubSpanData_Mode = ePubSpanData_Mode;

            return cStyle;
        }
        /// <summary>
        /// Copy函数，copy同类对象；
        /// </summary>
        /// <returns></returns>
        public virtual void CopyTo(COutputBasicStyle cStyle)
        {
            // Fills an object the caller already owns and copies only the span mode. COtherStyle
            // and its two subclasses do not override CopyTo, so on them CopyTo transfers only this
            // value.
            cStyle.ePubSpanData_Mode = ePubSpanData_Mode;
        }
        #endregion
        #region Xml序列化
        /// <summary>
        /// The formatter calls this when loading, and derived constructors run it first, so it
        /// reads only the base keys. GetValue throws when the version key is absent. A version
        /// number that matches no case leaves ePubSpanData_Mode at its Style2 initializer.
        /// </summary>
        protected COutputBasicStyle(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumOutputBasicStyle_Ver", typeof(enumOutputBasicStyle_Ver));
            if (objVer != null)
            {
                switch ((enumOutputBasicStyle_Ver)objVer)
                {
                    case enumOutputBasicStyle_Ver.versionNum_201902:
                        ePubSpanData_Mode = (enumSpanData_Mode)info.GetValue("ePubSpanData_Mode", typeof(enumSpanData_Mode));                       
                        break;
                }
            }
        }

        /// <summary>
        /// Always stamps the current version, so saved data is read back through the
        /// versionNum_201902 case. Derived overrides call this first and then append their own
        /// keys, which must not reuse names written here.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumOutputBasicStyle_Ver", enumOutputBasicStyle_Ver.versionNum_201902);
            info.AddValue("ePubSpanData_Mode", ePubSpanData_Mode);
        }
        #endregion
    }

    [Serializable]
    public class COutputStyle : COutputBasicStyle
    {
        #region 枚举定义
        /// <summary>
        /// Value 2 marks data that also carries eMeaPnts. GetObjectData always writes
        /// versionNum_202612, while data stamped 1 can still be read.
        /// </summary>
        private enum enumOutputStyle_Ver : int
        {
            versionNum_201902 = 1,
            versionNum_202612 = 2,
        }
        #endregion
        #region 属性
        /// <summary>
        /// 数据输出列表
        /// </summary>
        public List<enumOutputType> eOutList { get; set; } = new List<enumOutputType>();
        /// <summary>
        /// 输出测点列表
        /// </summary>
        public List<enumMeaColType> eMeaPnts { get; set; } = new List<enumMeaColType>();
        /// <summary>
        /// 表头风格
        /// </summary>
        public COutTitStyle cOutTit { get; set; } = new COutTitStyle();
        /// <summary>
        /// 输出钢材列名风格
        /// </summary>
        public COutDataTextStyle cOutColName { get; set; } = new COutDataTextStyle(enumPieceType.DataColNamePiece);
        /// <summary>
        /// 输出钢材数据风格
        /// </summary>
        public COutDataTextStyle cOutData { get; set; } = new COutDataTextStyle(enumPieceType.DataItemPiece);
        /// <summary>
        /// 表格样式
        /// </summary>
        public CFormAppearData cFormAppear { get; set; } = new CFormAppearData();
        #endregion
        #region 方法        
        public COutputStyle() { }

        /// <summary>
        /// Copy函数，copy同类对象
        /// </summary>
        /// <returns></returns>
        public override COutputBasicStyle Copy()
        {
            // Starts from a fresh instance whose lists and nested styles are new default objects,
            // then fills them. The result keeps its own list and nested style objects instead of
            // sharing this object's.
            COutputStyle cStyle = new COutputStyle();
            cStyle.eOutList.Clear();
            for (int i = 0; i < this.eOutList.Count; i++)
            {
                cStyle.eOutList.Add(eOutList[i]);
            }
            // eMeaPnts can be set to null through its public setter; in that case the copy keeps
            // its own empty list.
            if (eMeaPnts != null)
            {
                cStyle.eMeaPnts.Clear();
                for (int i = 0; i < this.eMeaPnts.Count; i++)
                {
                    cStyle.eMeaPnts.Add(eMeaPnts[i]);
                }
            }
            // Each nested style is copied into the target's existing object rather than assigned,
            // so the target keeps its own instances.
            this.cOutTit.CopyTo(cStyle.cOutTit);
            this.cOutColName.CopyTo(cStyle.cOutColName);
            this.cOutData.CopyTo(cStyle.cOutData);
            this.cFormAppear.CopyTo(cStyle.cFormAppear);
            cStyle.ePubSpanData_Mode = ePubSpanData_Mode;
            return cStyle;
        }
        /// <summary>
        /// Copy函数，copy同类对象；
        /// </summary>
        /// <returns></returns>
        public override void CopyTo(COutputBasicStyle cStyle)
        {
            // Precondition: cStyle must be a COutputStyle, since every following line dereferences
            // the result of the as cast.
            COutputStyle per = cStyle as COutputStyle;
            // The target lists are cleared and refilled one element at a time. The target keeps
            // its own list objects and ends with exactly this object's entries, in the same order.
            per.eOutList.Clear();
            for (int i = 0; i < this.eOutList.Count; i++)
            {
                per.eOutList.Add(eOutList[i]);
            }
            // When this object's eMeaPnts is null, the target's measurement list is left as it
            // was, not cleared.
            if (eMeaPnts != null)
            {
                per.eMeaPnts.Clear();
                for (int i = 0; i < this.eMeaPnts.Count; i++)
                {
                    per.eMeaPnts.Add(eMeaPnts[i]);
                }
            }
            this.cOutTit.CopyTo(per.cOutTit);
            this.cOutColName.CopyTo(per.cOutColName);
            this.cOutData.CopyTo(per.cOutData);
            this.cFormAppear.CopyTo(per.cFormAppear);

            per.ePubSpanData_Mode = ePubSpanData_Mode;
        }

        /// <summary>
        /// 整体设置
        /// </summary>
        /// <param name="Mode"></param>
        /// <param name="eList"></param>
        public void SetParams(enumSpanData_Mode  Mode,List<enumOutputType> eList)
        {
            // The mode is set even when the list is rejected.
            ePubSpanData_Mode = Mode;
            // A null or empty eList leaves eOutList as it was. Otherwise the old list is emptied
            // and replaced by the caller's own list object. Later changes made through either
            // reference then show in both, and any holder of the old list sees it empty.
            if (eList != null && eList.Count > 0 && eOutList != null)
            {
                eOutList.Clear();
                eOutList = eList;
            }
        }
        /// <summary>
        /// Follows the same pattern as SetParams, for the measurement column list: the mode is
        /// always set, and a non-empty mList replaces eMeaPnts by reference after the old list is
        /// cleared.
        /// </summary>
        public void SetMeaPnts(enumSpanData_Mode Mode, List<enumMeaColType> mList)
        {
            ePubSpanData_Mode = Mode;
            if (mList != null && mList.Count > 0 && eMeaPnts != null)
            {
                eMeaPnts.Clear();
                eMeaPnts = mList;
            }
        }
        #endregion XML序列
        /// <summary>
        /// Runs after the base constructor has read ePubSpanData_Mode. Version 2 reads eMeaPnts and
        /// then falls through to the version 1 reads. Data stamped 1 has no eMeaPnts key, so that
        /// list keeps its empty initializer. The nested styles are replaced by the deserialized
        /// objects, not copied into.
        /// </summary>
        protected COutputStyle(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            object objVer = info.GetValue("enumOutputStyle_Ver", typeof(enumOutputStyle_Ver));
            if (objVer != null)
            {
                switch ((enumOutputStyle_Ver)objVer)
                {
                    case enumOutputStyle_Ver.versionNum_202612:
                        eMeaPnts = (List<enumMeaColType>)info.GetValue("eMeaPnts", typeof(List<enumMeaColType>));
                        goto case enumOutputStyle_Ver.versionNum_201902;
                    case enumOutputStyle_Ver.versionNum_201902:
                        eOutList = (List<enumOutputType>)info.GetValue("eOutList", typeof(List<enumOutputType>));
                        cOutTit = (COutTitStyle)info.GetValue("cOutTit", typeof(COutTitStyle));
                        cOutColName = (COutDataTextStyle)info.GetValue("cOutColName", typeof(COutDataTextStyle));
                        cOutData = (COutDataTextStyle)info.GetValue("cOutData", typeof(COutDataTextStyle));
                        cFormAppear = (CFormAppearData)info.GetValue("cFormAppear", typeof(CFormAppearData));                      
                        break;
                }
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("enumOutputStyle_Ver", enumOutputStyle_Ver.versionNum_202612);
            // SerializationInfo looks values up by name, not by position, so these keys must match
            // the constructor's strings exactly.
            info.AddValue("eOutList", eOutList);
            info.AddValue("eMeaPnts", eMeaPnts);
            info.AddValue("cOutTit", cOutTit);
            info.AddValue("cOutColName", cOutColName);
            info.AddValue("cOutData", cOutData);
            info.AddValue("cFormAppear", cFormAppear);
        }
    }

    [Serializable]
    public class COtherStyle : COutputBasicStyle
    {
        #region 枚举定义
        /// <summary>
        /// Although this level stores no data, its version key is still written and read. A stream
        /// without that key therefore cannot be loaded as COtherStyle or any of its subclasses.
        /// </summary>
        private enum enumOtherStyle_Ver : int
        {
            versionNum_201902 = 1,
        }
        #endregion
        #region 方法        
        public COtherStyle() { }

        public override COutputBasicStyle Copy()
        {
            // Returns a COtherStyle with only the span mode set; subclasses override Copy to carry
            // their own fields.
            return new COtherStyle() { ePubSpanData_Mode = ePubSpanData_Mode };
        }
        #endregion XML序列
        protected COtherStyle(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            object objVer = info.GetValue("enumOtherStyle_Ver", typeof(enumOtherStyle_Ver));
            if (objVer != null)
            {
                switch ((enumOtherStyle_Ver)objVer)
                {
                    case enumOtherStyle_Ver.versionNum_201902:
                        
                        break;
                }
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("enumOtherStyle_Ver", enumOtherStyle_Ver.versionNum_201902);
        }
    }

    [Serializable]
    public class COutputCutPictureStyle : COtherStyle
    {
        #region 枚举定义
        private enum enumOutputCutPictureStyle_Ver : int
        {
            versionNum_201902 = 1,
        }
        #endregion
        #region 属性
        public StringAlignment eSAlignment { get; set; } = StringAlignment.Center;//要定义文字输出时，水平显示方式
        /// <summary>
        /// Colors are stored as Win32 integers from ColorTranslator.ToWin32, with red in the low
        /// byte; ColorTranslator.FromWin32 turns them back into a Color. White becomes 0x00FFFFFF.
        /// </summary>
        public Int32 BackColor { get; set; } = ColorTranslator.ToWin32(System.Drawing.Color.White);//要定义文字输出时的底色
        public Int32 BorderThick { get; set; } = 1;
        /// <summary>
        /// Example: FromArgb(0, 128, 255) gives 0 + 128*256 + 255*65536 = 16744448, which is
        /// 0x00FF8000.
        /// </summary>
        public Int32 BorderColor { get; set; } = ColorTranslator.ToWin32(System.Drawing.Color.FromArgb(0, 128, 255));
        /// <summary>
        /// 输出行数
        /// </summary>
        public Int32 LineNum { get; set; } = 24;
        #endregion
        #region 方法
        public COutputCutPictureStyle() { }
        public override COutputBasicStyle Copy()
        {
            // Every property of this class and the span mode are value types, so the new instance
            // shares nothing with this one.
            COutputCutPictureStyle cStyle = new COutputCutPictureStyle();
            cStyle.eSAlignment = eSAlignment;
            cStyle.BorderThick = BorderThick;
            cStyle.BorderColor = BorderColor;
            cStyle.LineNum = LineNum;
            cStyle.BackColor = BackColor;
            cStyle.ePubSpanData_Mode = ePubSpanData_Mode;

            return cStyle;
        }
        #endregion XML序列
        /// <summary>
        /// The base and COtherStyle levels are read first through the constructor chain. A version
        /// number that matches no case leaves the initializers in place: Center, white, 1, blue and
        /// 24.
        /// </summary>
        protected COutputCutPictureStyle(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            object objVer = info.GetValue("enumOutputCutPictureStyle_Ver", typeof(enumOutputCutPictureStyle_Ver));
            if (objVer != null)
            {
                switch ((enumOutputCutPictureStyle_Ver)objVer)
                {
                    case enumOutputCutPictureStyle_Ver.versionNum_201902:
                        eSAlignment = (StringAlignment)info.GetValue("eSAlignment", typeof(StringAlignment));
                        BorderThick = (Int32)info.GetValue("BorderThick", typeof(Int32));
                        BorderColor = (Int32)info.GetValue("BorderColor", typeof(Int32));
                        LineNum = (Int32)info.GetValue("LineNum", typeof(Int32));
                        BackColor = (Int32)info.GetValue("BackColor", typeof(Int32));
                        break;
                }
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("enumOutputCutPictureStyle_Ver", enumOutputCutPictureStyle_Ver.versionNum_201902);
            info.AddValue("eSAlignment", eSAlignment);
            info.AddValue("BorderThick", this.BorderThick);
            info.AddValue("BorderColor", this.BorderColor);
            info.AddValue("LineNum", this.LineNum);
            info.AddValue("BackColor", this.BackColor);
        }
    }

    [Serializable]
    public class COutputTipInfomationStyle : COtherStyle
    {
        #region 枚举定义
        private enum enumOutputTipInfomationStyle_Ver : int
        {
            versionNum_201902 = 1,
            versionNum_202612 = 2,
        }
        #endregion
        #region 属性
        public COutDataTextStyle cOutDataStyle { get; set; }
        public Int32 LineNum { get; set; }
        #endregion
        #region 方法
        /// <summary>
        /// Only new instances get these defaults. Loading goes through the serialization
        /// constructor, which skips this body.
        /// </summary>
        public COutputTipInfomationStyle()
        {
            cOutDataStyle = new COutDataTextStyle();
            cOutDataStyle.eSAlignment = StringAlignment.Center;
            cOutDataStyle.BackColor = ColorTranslator.ToWin32(System.Drawing.Color.LightBlue);
            cOutDataStyle.BorderThick = 1;
            LineNum = 1;
        }
        public override COutputBasicStyle Copy()
        {
            COutputTipInfomationStyle cStyle = new COutputTipInfomationStyle();
            // Takes the result of COutDataTextStyle's own Copy, cast with as, instead of assigning
            // this object's reference.
            cStyle.cOutDataStyle = this.cOutDataStyle.Copy() as COutDataTextStyle;
            cStyle.LineNum = LineNum;
            cStyle.ePubSpanData_Mode = ePubSpanData_Mode;

            return cStyle;
        }
        #endregion XML序列
        /// <summary>
        /// Version 2 reads LineNum and falls through to read cOutDataStyle. Data stamped 1 has no
        /// LineNum, and the parameterless constructor does not run on load, so LineNum is then 0
        /// rather than 1.
        /// </summary>
        protected COutputTipInfomationStyle(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            object objVer = info.GetValue("enumOutputTipInfomationStyle_Ver", typeof(enumOutputTipInfomationStyle_Ver));
            if (objVer != null)
            {
                switch ((enumOutputTipInfomationStyle_Ver)objVer)
                {
                    case enumOutputTipInfomationStyle_Ver.versionNum_202612:
                        LineNum = (Int32)info.GetValue("LineNum", typeof(Int32));
                        goto case enumOutputTipInfomationStyle_Ver.versionNum_201902;
                    case enumOutputTipInfomationStyle_Ver.versionNum_201902:
                       
                        cOutDataStyle = (COutDataTextStyle)info.GetValue("cOutDataStyle", typeof(COutDataTextStyle));
                        break;
                }
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("enumOutputTipInfomationStyle_Ver", enumOutputTipInfomationStyle_Ver.versionNum_202612);
            info.AddValue("LineNum", LineNum);

            info.AddValue("cOutDataStyle", cOutDataStyle);
        }
    }
    #endregion

    #region 某些数据输出方式类
    [Serializable]
    public class CTableTextBaseStyle : ISerializable
    {
        #region 枚举定义
        /// <summary>
        /// Version 2 added AccessBkColor; GetObjectData always writes versionNum_202203.
        /// </summary>
        private enum enumTableTextBaseStyle_Ver : int
        {
            versionNum_201902 = 1,
            versionNum_202203 = 2,
        }
        #endregion
        #region 属性
        public Int32 BackColor { get; set; }//背景色
        public Font TextFont { get; set; }//字体 宋体,10.5
        public Int32 FontColor { get; set; }//字体颜色        
        public Int32 BorderThick { get; set; }//边框宽度 2个像素
        public Int32 BorderColor { get; set; }//边框颜色 蓝色
        public Int32 AccessBkColor { get; set; }
        #endregion
        #region 方法
        /// <summary>
        /// Defaults are set through the virtual ReSet, so a subclass override such as
        /// COutTitStyle's runs here, before the subclass constructor body.
        /// </summary>
        public CTableTextBaseStyle()
        {
            ReSet();
        }
        public virtual CTableTextBaseStyle Copy()
        {
            return null;
        }
        /// <summary>
        /// Copy函数，copy同类对象；
        /// </summary>
        /// <returns></returns>
        public virtual void CopyTo(CTableTextBaseStyle cStyle)
        {
            cStyle.BackColor = this.BackColor;
            // The font is cloned so the target gets its own Font object. Font is disposable, and a
            // shared one would tie both styles to a single lifetime.
            cStyle.TextFont = this.TextFont.Clone() as Font;
            cStyle.FontColor = this.FontColor;
            cStyle.BorderThick = this.BorderThick;
            cStyle.BorderColor = this.BorderColor;
            cStyle.AccessBkColor = this.AccessBkColor;
        }
        public virtual void ReSet()
        {
            // Each color is stored as a Win32 integer. The background is a light orange, the text
            // black, the border a blue of thickness 2, and the access background light gray.
            BackColor = ColorTranslator.ToWin32(System.Drawing.Color.FromArgb(241, 191, 135));
            TextFont = new Font("宋体", 10.5F);
            FontColor = ColorTranslator.ToWin32(System.Drawing.Color.Black);
            BorderThick = 2;
            BorderColor = ColorTranslator.ToWin32(System.Drawing.Color.FromArgb(0, 128, 255));
            AccessBkColor = ColorTranslator.ToWin32(System.Drawing.Color.LightGray);
        }
        #endregion
        #region Xml序列化
        /// <summary>
        /// ReSet is not called here, so every property comes from the stream. A version number that
        /// matches no case leaves the integers at 0 and TextFont null. Version 1 data lacks
        /// AccessBkColor, so the background color is reused for it.
        /// </summary>
        protected CTableTextBaseStyle(SerializationInfo info, StreamingContext context)
        {
            object objVer = info.GetValue("enumTableTextBaseStyle_Ver", typeof(enumTableTextBaseStyle_Ver));
            if (objVer != null)
            {
                switch ((enumTableTextBaseStyle_Ver)objVer)
                {
                    case enumTableTextBaseStyle_Ver.versionNum_201902:
                        BackColor = (Int32)info.GetValue("BackColor", typeof(Int32));
                        TextFont = (Font)info.GetValue("TextFont", typeof(Font));
                        FontColor = (Int32)info.GetValue("FontColor", typeof(Int32));
                        BorderThick = (Int32)info.GetValue("BorderThick", typeof(Int32));
                        BorderColor = (Int32)info.GetValue("BorderColor", typeof(Int32));
                        AccessBkColor = BackColor;
                        break;
                    case enumTableTextBaseStyle_Ver.versionNum_202203:
                        BackColor = (Int32)info.GetValue("BackColor", typeof(Int32));
                        TextFont = (Font)info.GetValue("TextFont", typeof(Font));
                        FontColor = (Int32)info.GetValue("FontColor", typeof(Int32));
                        BorderThick = (Int32)info.GetValue("BorderThick", typeof(Int32));
                        BorderColor = (Int32)info.GetValue("BorderColor", typeof(Int32));
                        AccessBkColor = (Int32)info.GetValue("AccessBkColor", typeof(Int32));
                        break;
                }
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumTableTextBaseStyle_Ver", enumTableTextBaseStyle_Ver.versionNum_202203);
            info.AddValue("BackColor", this.BackColor);
            info.AddValue("TextFont", this.TextFont);
            info.AddValue("FontColor", this.FontColor);
            info.AddValue("BorderThick", this.BorderThick);
            info.AddValue("BorderColor", this.BorderColor);
            info.AddValue("AccessBkColor", this.AccessBkColor);
        }
        #endregion
    }

    [Serializable]
    public class COutTitStyle : CTableTextBaseStyle
    {
        #region 枚举定义
        private enum enumOutTitStyle_Ver : int
        {
            versionNum_201902 = 1,
        }
        #endregion
        #region 属性
        public Int32 RectBorCol { get; set; }
        #endregion
        #region 方法
        /// <summary>
        /// The base constructor's ReSet call already dispatches to this override, so every default,
        /// RectBorCol included, is assigned twice for each new instance.
        /// </summary>
        public COutTitStyle() { ReSet(); }
        public override CTableTextBaseStyle Copy()
        {
            COutTitStyle cStyle = new COutTitStyle();

            // Reuses the base CopyTo for the shared fields, which clones the font, then adds
            // RectBorCol.
            base.CopyTo(cStyle);
            cStyle.RectBorCol = RectBorCol;

            return cStyle;
        }
        /// <summary>
        /// Copy函数，copy同类对象；
        /// </summary>
        /// <returns></returns>
        public override void CopyTo(CTableTextBaseStyle cStyle)
        {
            // Precondition: cStyle must be a COutTitStyle, since the next line dereferences the
            // result of the as cast.
            base.CopyTo(cStyle);
            (cStyle as COutTitStyle).RectBorCol = RectBorCol;
        }
        /// <summary>
        /// Repeats the base defaults instead of calling base.ReSet, so any change to those defaults
        /// must be made here as well. RectBorCol starts at the same blue as the border.
        /// </summary>
        public override void ReSet()
        {
            BackColor = ColorTranslator.ToWin32(System.Drawing.Color.FromArgb(241, 191, 135));
            TextFont = new Font("宋体", 10.5F);
            FontColor = ColorTranslator.ToWin32(System.Drawing.Color.Black);
            BorderThick = 2;
            BorderColor = ColorTranslator.ToWin32(System.Drawing.Color.FromArgb(0, 128, 255));
            AccessBkColor = ColorTranslator.ToWin32(System.Drawing.Color.LightGray);
            RectBorCol = ColorTranslator.ToWin32(System.Drawing.Color.FromArgb(0, 128, 255));
        }
        #endregion
        #region Xml序列化
        /// <summary>
        /// Runs after the base constructor has read the table text fields; only RectBorCol is
        /// stored at this level.
        /// </summary>
        protected COutTitStyle(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            object objVer = info.GetValue("enumOutTitStyle_Ver", typeof(enumOutTitStyle_Ver));
            if (objVer != null)
            {
                switch ((enumOutTitStyle_Ver)objVer)
                {
                    case enumOutTitStyle_Ver.versionNum_201902:
                        RectBorCol = (Int32)info.GetValue("RectBorCol", typeof(Int32));
                        break;
                }
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("enumOutTitStyle_Ver", enumOutTitStyle_Ver.versionNum_201902);
            info.AddValue("RectBorCol", this.RectBorCol);
        }
        #endregion
    }
    #endregion

}
