/*
 * Holds data for configuring output and display: a related-item name with its tolerance rule, the
 * items chosen for output, output units, coordinates and colours, dialog list entries, and note
 * display options. Every class except CTRelatedData implements ISerializable by hand in the same
 * way. GetObjectData writes a version enum and then named values. The protected constructor reads
 * the values back only when the stored version equals the single known one. A stream with any
 * other version leaves the object at its initializer or type defaults. CListItem and CNoteSetItem
 * can also copy their values into an existing instance.
 */
using System;
using System.Collections;
using CoordSystem;

namespace Inspect_Model
{
    // 1. 公差类型信息
    public class CTRelatedData
    {
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string sRelatedName { get; set; } = "";
        /// <summary>
        /// The rule starts at RFS until a caller sets another value.
        /// </summary>
        public enumTolRule eRule { get; set; } = enumTolRule.RFS;

        public CTRelatedData() { }
    }

    // 2. 输出数据项，配合公差或者元素计算时用
    [Serializable]
    public class COutItemData : System.Runtime.Serialization.ISerializable
    {
        // 1. 是否存在输出项，存在的话，后面的数据才有效
        public bool bHaveOutItem { get; set; }

        /// <summary>
        ///   1.2.要输出的元素项信息，是用户选中要输出的信息项，分为2块，一块是元素项信息，一块是备注信息
        /// </summary>
        public ArrayList cOutElementItemList { get; set; }
        // 备注信息项
        public ArrayList cOutCaptionItemList { get; set; }

		/// <summary>
		/// The lists start empty and the flag starts false. The deserializing constructor does not
		/// run this code, so a stream with an unknown version leaves both lists null.
		/// </summary>
		public COutItemData()
        {
            bHaveOutItem = false;
            cOutElementItemList = new ArrayList();
            cOutCaptionItemList = new ArrayList();
        }

        #region 序列化
        private enum enumOutItemData_Ver
        {
            versionNum_201902 = 201902,
        }

        /// <summary>
        /// Restores each list as a whole ArrayList, so every element stored in them must itself be
        /// serializable for the round trip to work.
        /// </summary>
        protected COutItemData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            enumOutItemData_Ver enumOutItemData_Ver_ = (enumOutItemData_Ver)info.GetValue("enumOutItemData_Ver", typeof(enumOutItemData_Ver));
            if (enumOutItemData_Ver_ == enumOutItemData_Ver.versionNum_201902)
            {
                this.bHaveOutItem = (bool)info.GetValue("bHaveOutItem", typeof(bool));
                this.cOutElementItemList = (ArrayList)info.GetValue("cOutElementItemList", typeof(ArrayList));
                this.cOutCaptionItemList = (ArrayList)info.GetValue("cOutCaptionItemList", typeof(ArrayList));
            }
        }

        /// <summary>
        /// Virtual, so a derived class can override it. Any keys such a class adds would need
        /// matching reads in its own deserializing constructor.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("enumOutItemData_Ver", enumOutItemData_Ver.versionNum_201902);
            info.AddValue("bHaveOutItem", this.bHaveOutItem);
            info.AddValue("cOutElementItemList", this.cOutElementItemList);
            info.AddValue("cOutCaptionItemList", this.cOutCaptionItemList);
        }
        #endregion
    }

	// 3. 输出设置数据
	[Serializable]
    public class COutSettingData : System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        /// Only the angle mode and vector display have initializers. cCoord starts null, and the
        /// unit and colour values start at their type defaults until set.
        /// </summary>
        public enumAngleMode eAngleMode { get; set; } = enumAngleMode.DegreeDec;
        public enumVectorDisplay eVectorDisplay { get; set; } = enumVectorDisplay.Degree;

        public COutSettingData() { }

        public Coordinate cCoord { get; set; }
        public enumUnit eUnit { get; set; }
        /// <summary>
        /// The eleven colour values are plain long numbers. This class stores and serializes them
        /// but never reads them itself.
        /// </summary>
        public long lTNGDnColor { get; set; }
        public long lTNGUpColor { get; set; }
        public long lTOKColor { get; set; }
        public long lTOKDnColor1 { get; set; }
        public long lTOKDnColor2 { get; set; }
        public long lTOKDnColor3 { get; set; }
        public long lTOKDnColor4 { get; set; }
        public long lTOKUpColor1 { get; set; }
        public long lTOKUpColor2 { get; set; }
        public long lTOKUpColor3 { get; set; }
        public long lTOKUpColor4 { get; set; }

        #region 序列化
        private enum enumOutSettingData_Ver
        {
            versionNum_201902 = 201902,
        }

        /// <summary>
        /// Reads in a different order from the writer, which works because SerializationInfo looks
        /// values up by name. cCoord is rebuilt through Coordinate's own serialization.
        /// </summary>
        protected COutSettingData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            enumOutSettingData_Ver enumOutSettingData_Ver_ = (enumOutSettingData_Ver)info.GetValue("enumOutSettingData_Ver", typeof(enumOutSettingData_Ver));
            if (enumOutSettingData_Ver_ == enumOutSettingData_Ver.versionNum_201902)
            {
                this.eAngleMode = (enumAngleMode)info.GetValue("eAngleMode", typeof(enumAngleMode));
                this.cCoord = (Coordinate)info.GetValue("cCoord", typeof(Coordinate));
                this.eUnit = (enumUnit)info.GetValue("eUnit", typeof(enumUnit));
                this.eVectorDisplay = (enumVectorDisplay)info.GetValue("eVectorDisplay", typeof(enumVectorDisplay));
                this.lTNGDnColor = (long)info.GetValue("lTNGDnColor", typeof(long));
                this.lTNGUpColor = (long)info.GetValue("lTNGUpColor", typeof(long));
                this.lTOKColor = (long)info.GetValue("lTOKColor", typeof(long));
                this.lTOKDnColor1 = (long)info.GetValue("lTOKDnColor1", typeof(long));
                this.lTOKDnColor2 = (long)info.GetValue("lTOKDnColor2", typeof(long));
                this.lTOKDnColor3 = (long)info.GetValue("lTOKDnColor3", typeof(long));
                this.lTOKDnColor4 = (long)info.GetValue("lTOKDnColor4", typeof(long));
                this.lTOKUpColor1 = (long)info.GetValue("lTOKUpColor1", typeof(long));
                this.lTOKUpColor2 = (long)info.GetValue("lTOKUpColor2", typeof(long));
                this.lTOKUpColor3 = (long)info.GetValue("lTOKUpColor3", typeof(long));
                this.lTOKUpColor4 = (long)info.GetValue("lTOKUpColor4", typeof(long));
            }
        }

        /// <summary>
        /// Every property of the class is written, each under a key equal to its own name.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("enumOutSettingData_Ver", enumOutSettingData_Ver.versionNum_201902);
            info.AddValue("eAngleMode", this.eAngleMode);
            info.AddValue("cCoord", this.cCoord);
            info.AddValue("eUnit", this.eUnit);
            info.AddValue("eVectorDisplay", this.eVectorDisplay);
            info.AddValue("lTNGDnColor", this.lTNGDnColor);
            info.AddValue("lTNGUpColor", this.lTNGUpColor);
            info.AddValue("lTOKColor", this.lTOKColor);
            info.AddValue("lTOKDnColor1", this.lTOKDnColor1);
            info.AddValue("lTOKDnColor2", this.lTOKDnColor2);
            info.AddValue("lTOKDnColor3", this.lTOKDnColor3);
            info.AddValue("lTOKDnColor4", this.lTOKDnColor4);
            info.AddValue("lTOKUpColor1", this.lTOKUpColor1);
            info.AddValue("lTOKUpColor2", this.lTOKUpColor2);
            info.AddValue("lTOKUpColor3", this.lTOKUpColor3);
            info.AddValue("lTOKUpColor4", this.lTOKUpColor4);
        }
        #endregion
    }

    // 4. 对话框中元素列表的 列表项
    [Serializable]
    public class CListItem : System.Runtime.Serialization.ISerializable
    {
        //  1. 列表框中显示的名称，唯一对应,由变量部分替换后组成
        public string sName { get; set; } = "";
        //  2. 用于作为 显示前缀，当sName重复时，使用这个显示，比如孔组，直线组等
        public string sShowName { get; set; } = "";
        //  3. 是否显示
        public bool bDisplay { get; set; }

        /// <summary>
        /// Leaves both strings empty and display off.
        /// </summary>
        public CListItem() { }

        /// <summary>
        /// Stores the three values as given, with no check for null or empty names.
        /// </summary>
        public CListItem(string name,string showName,bool display)
        {
            this.sName = name;
            this.sShowName = showName;
            this.bDisplay = display;
        }
        /// <summary>
        /// Returns a new instance with the same three values. CopyTo instead overwrites an existing
        /// instance, which must not be null, and always returns true.
        /// </summary>
        public CListItem Copy()
        {
            CListItem cItem = new CListItem();
            cItem.sName = this.sName;
            cItem.sShowName = this.sShowName;
            cItem.bDisplay = this.bDisplay;
            return cItem;
        }
        public bool CopyTo(CListItem cListItem)
        {
            cListItem.sName = this.sName;
            cListItem.sShowName = this.sShowName;
            cListItem.bDisplay = this.bDisplay;
            return true;
        }
        #region 序列化
        private enum enumListItem_Ver
        {
            versionNum_201902 = 201902,
        }

        /// <summary>
        /// An unknown version leaves the names empty and display false, the same as a new instance.
        /// </summary>
        protected CListItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            enumListItem_Ver enumListItem_Ver_ = (enumListItem_Ver)info.GetValue("enumListItem_Ver", typeof(enumListItem_Ver));
            if (enumListItem_Ver_ == enumListItem_Ver.versionNum_201902)
            {
                this.sName = (string)info.GetValue("sName", typeof(string));
                this.sShowName = (string)info.GetValue("sShowName", typeof(string));
                this.bDisplay = (bool)info.GetValue("bDisplay", typeof(bool));
            }
        }

        /// <summary>
        /// Keys must match the reads above. Changing a key breaks loading of existing streams.
        /// </summary>
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("enumListItem_Ver", enumListItem_Ver.versionNum_201902);
            info.AddValue("sName", this.sName);
            info.AddValue("sShowName", this.sShowName);
            info.AddValue("bDisplay", this.bDisplay);
        }
        #endregion
    }

    // 备注
    [Serializable]
    public class CNoteSetItem : System.Runtime.Serialization.ISerializable
    {
        //  默认设置类型，-1 用户自行设置，0 TP='X' CONT USL /  LSL,  1 = NONE READ FBF/VBF/RFS...
        public int iDefaultSetStyle { get; set; } = -1;

        // 信息数据
        // 1.1 是否显示备注：如果是，那么显示   iDefaultSetStyle == 0  or   iDefaultSetStyle == 1
        // 2. 当设置，is_txt ==1 时，可用的设置：bShowTitle , bShowRuler , bShowColorBar ,bShowSeparate ,iColorBarHeight
        // 否则，下列都可用
        public bool bShowNote { get; set; } = true;
        public bool bShowTitle { get; set; } = true;
        public bool bShowRow { get; set; } = true;
        public bool bShowCol { get; set; } = true;
        public bool bShowEleType { get; set; } = true;
        public bool bShowRuler { get; set; } = true;
        public bool bShowSeparate { get; set; } = true;
        public bool bShowColorBar { get; set; } = true;
        /// <summary>
        /// iFontSize and eFontSize are separate properties. The constructors set only iFontSize, so
        /// eFontSize stays Font_Three unless set directly or copied by CopyTo.
        /// </summary>
        public int iFontSize { get; set; } = 3;
        public enumFlagFont eFontSize { get; set; } = enumFlagFont.Font_Three;
        public int iAlignStyle { get; set; } = 2;
        public int iColorBarHeight { get; set; } = 20;
        /// <summary>
        /// The preset constructor rewrites font size, alignment, bar height and scale with these
        /// same values. The flag constructor rewrites all of them except the bar height.
        /// </summary>
        public double dScal { get; set; } = 0.22;

        /// <summary>
        /// The separator starts light grey (235) and the bar starts bright green. The preset
        /// constructor replaces these with grey 200 and Color.Green, while the flag constructor
        /// writes the same values as these initializers.
        /// </summary>
        public System.Drawing.Color cSeparateColor { get; set; }  = System.Drawing.Color.FromArgb(235, 235, 235);
        public System.Drawing.Color cColorBarColor { get; set; } = System.Drawing.Color.FromArgb(0, 250, 50);

        public CNoteSetItem() { }


        /// <summary>
        /// Presets: -1 shows every element, 0 hides only the separator, and 1 hides rows and
        /// columns. Any other index is still stored in iDefaultSetStyle, but the flags keep their
        /// initializer values, which are all true.
        /// </summary>
        public CNoteSetItem( int iDefaultIndex)
        {
            this.iDefaultSetStyle = iDefaultIndex;
            if (-1 == iDefaultIndex)
            {
                this.bShowNote = true;
                this.bShowTitle = true;
                this.bShowRow = true;
                this.bShowCol = true;
                this.bShowEleType = true;
                this.bShowRuler = true;
                this.bShowSeparate = true;
                this.bShowColorBar = true;
            }
            else if (0 == iDefaultIndex)
            {
                this.bShowNote = true;
                this.bShowTitle = true;
                this.bShowRow = true;
                this.bShowCol = true;
                this.bShowEleType = true;
                this.bShowRuler = true;
                this.bShowSeparate = false;
                this.bShowColorBar = true;
            }
            else if (1 == iDefaultIndex)
            {
                this.bShowNote = true;
                this.bShowTitle = true;
                this.bShowRow = false;
                this.bShowCol = false;
                this.bShowEleType = true;
                this.bShowRuler = true;
                this.bShowSeparate = true;
                this.bShowColorBar = true;
            }
            // 字体大小
            this.iFontSize = 3;
            this.iAlignStyle = 2;
            this.iColorBarHeight = 20;
            this.dScal = 0.22;
            this.cSeparateColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.cColorBarColor = System.Drawing.Color.Green;
        }

        /// <summary>
        /// The first argument is not read; the style is always stored as -1. bShowNote,
        /// iColorBarHeight and eFontSize are not assigned and keep their initializer values.
        /// </summary>
        public CNoteSetItem(int iDefaultSetStyle,bool bShowTitle, bool bShowRow,bool bShowCol,bool bShowEleType,bool bShowRuler,bool bShowSeparate ,bool bShowColorBar)
        {
            this.iDefaultSetStyle = -1;
            this.bShowTitle = bShowTitle;
            this.bShowRow = bShowRow;
            this.bShowCol = bShowCol;
            this.bShowEleType = bShowEleType;
            this.bShowRuler = bShowRuler;
            this.bShowSeparate = bShowSeparate;
            this.bShowColorBar = bShowColorBar;
            this.iFontSize = 3;
            this.iAlignStyle = 2;
            this.dScal = 0.22;
            this.cSeparateColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.cColorBarColor = System.Drawing.Color.FromArgb(0, 250, 50);
        }
        //  2.4.1. 拷贝函数

        public int CopyTo(CNoteSetItem cNoteSetItem)
        {
            // Copies all sixteen properties into an existing instance, which must not be null.
            // Always returns 0.
            cNoteSetItem.iDefaultSetStyle = this.iDefaultSetStyle;
            cNoteSetItem.bShowTitle = this.bShowTitle;
            cNoteSetItem.bShowRow = this.bShowRow;
            cNoteSetItem.bShowCol = this.bShowCol;
            cNoteSetItem.bShowEleType = this.bShowEleType;
            cNoteSetItem.bShowRuler = this.bShowRuler;
            cNoteSetItem.bShowSeparate = this.bShowSeparate;
            cNoteSetItem.bShowColorBar = this.bShowColorBar;
            cNoteSetItem.iAlignStyle = this.iAlignStyle;
            cNoteSetItem.dScal = this.dScal;
            cNoteSetItem.cSeparateColor = this.cSeparateColor;
            cNoteSetItem.cColorBarColor = this.cColorBarColor;
            cNoteSetItem.bShowNote = this.bShowNote;
            cNoteSetItem.iFontSize = this.iFontSize;
            cNoteSetItem.eFontSize = this.eFontSize;
            cNoteSetItem.iColorBarHeight = this.iColorBarHeight;
            return 0;
        }

        #region 序列化
        private enum enumNoteItem_Ver
        {
            versionNum_201902 = 201902,
        }

        /// <summary>
        /// eFontSize is not among the stored keys, so after loading it keeps its initializer value
        /// of Font_Three.
        /// </summary>
        protected CNoteSetItem(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            enumNoteItem_Ver enumNoteItem_Ver_ = (enumNoteItem_Ver)info.GetValue("enumNoteItem_Ver", typeof(enumNoteItem_Ver));
            if (enumNoteItem_Ver_ == enumNoteItem_Ver.versionNum_201902)
            {
                this.iDefaultSetStyle = (int)info.GetValue("iDefaultSetStyle", typeof(int));
                this.bShowNote = (bool)info.GetValue("bShowNote", typeof(bool));
                this.bShowTitle = (bool)info.GetValue("bShowTitle", typeof(bool));
                this.bShowRow = (bool)info.GetValue("bShowRow", typeof(bool));
                this.bShowCol = (bool)info.GetValue("bShowCol", typeof(bool));
                this.bShowEleType = (bool)info.GetValue("bShowEleType", typeof(bool));
                this.bShowRuler = (bool)info.GetValue("bShowRuler", typeof(bool));
                this.bShowSeparate = (bool)info.GetValue("bShowSeparate", typeof(bool));
                this.bShowColorBar = (bool)info.GetValue("bShowColorBar", typeof(bool));
                this.iFontSize = (int)info.GetValue("iFontSize", typeof(int));
                this.iAlignStyle = (int)info.GetValue("iAlignStyle", typeof(int));
                this.iColorBarHeight = (int)info.GetValue("iColorBarHeight", typeof(int));
                this.dScal = (double)info.GetValue("dScal", typeof(double));
                this.cSeparateColor = (System.Drawing.Color)info.GetValue("cSeparateColor", typeof(System.Drawing.Color));
                this.cColorBarColor = (System.Drawing.Color)info.GetValue("cColorBarColor", typeof(System.Drawing.Color));
            }
        }

        /// <summary>
        /// Writes every property except eFontSize. The order differs from the reader's, which is
        /// harmless because values are looked up by name.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("enumNoteItem_Ver", enumNoteItem_Ver.versionNum_201902);
            info.AddValue("bShowNote", this.bShowNote);
            info.AddValue("bShowTitle", this.bShowTitle);
            info.AddValue("bShowRow", this.bShowRow);
            info.AddValue("bShowCol", this.bShowCol);
            info.AddValue("bShowEleType", this.bShowEleType);
            info.AddValue("bShowRuler", this.bShowRuler);
            info.AddValue("bShowSeparate", this.bShowSeparate);
            info.AddValue("bShowColorBar", this.bShowColorBar);
            info.AddValue("iFontSize", this.iFontSize);
            info.AddValue("iAlignStyle", this.iAlignStyle);
            info.AddValue("dScal", this.dScal);
            info.AddValue("iColorBarHeight", this.iColorBarHeight);
            info.AddValue("cSeparateColor", this.cSeparateColor);
            info.AddValue("cColorBarColor", this.cColorBarColor);
            info.AddValue("iDefaultSetStyle", this.iDefaultSetStyle);          
        }
        #endregion
    }

}
