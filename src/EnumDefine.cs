using System;


namespace Inspect_Model
{
    /// <summary>
    /// 标定状态
    /// </summary>
    public enum enumCalibrateState
    {
        /// <summary>
        /// The "NULL" member is 0, so a field of this type that was never assigned reads as not
        /// calibrating.
        /// </summary>
        NULL = 0,
        ProbeClibrating = 1,
        ScanClibrating = 2,
    }

    /// <summary>
    /// 主要检测项（修正值、输出等使用）
    /// </summary>
    public enum enumCheckItem
    {
        ResolutionItem = 0,
        VerticalityItem = 1,
        UniaxialItem = 2,
        SpaceItem = 3,
        Nonlinera = 4,
    }

    public enum enumCheckType
    {
        Block = 0,
        Setp = 1,
    }
    /// <summary>
    /// 修正值项目
    /// </summary>
    public enum enumCorrectItem

    {
        CorrectXItem = 0,
        CorrectYItem = 1,
        CorrectZItem = 2,
        CorrectXYItem = 3,
        CorrectXZItem = 4,
        CorrectYZItem = 5,
        CheckXItem = 6,
        CheckYItem = 7,
        CheckZItem = 8,
        CheckDir1Item = 9,
        CheckDir2Item = 10,
        CheckDir3Item = 11,
        CheckDir4Item = 12,
    }
    /// <summary>
    /// 旋转轴
    /// </summary>
    public enum enumDIR
    {
        NU,
        X_Axis,//绕X轴
        Y_Axis,//绕Y轴
        Z_Axis,//绕Z轴
        XY_Plane,//绕X轴并XY平面对齐
        YZ_Plane,//绕X轴并与YZ平面对齐
        ZX_Plane,//绕Z轴并与ZX平面对齐
        Space,
    }
    /// <summary>
    /// 工作状态
    /// </summary>
    public enum enumCreWorkState
    {
        New,
        Open,
    }

    public enum enumCreateMode
    {
        Default = 0,
        Measuring = 1,
        MeasureOver = 2,
        Modify = 3,
    }

    /// <summary>
    /// 新建文件方式（只用于模具的板件信息）
    /// </summary>
    public enum enumElementOpenMode
    {
        OriginCreate,//原始新建方式，板件全的从工程读取并创建
        Create,//新建方式，工件属于用户选择，对于模具和电极传进来的为除了第一个工件全部都有，  仅用于模具工程的新建
        Open,
    }

    public enum enumElementItem
    {
        /// <summary>
        /// NU is -1, so default(enumElementItem) is X (0), not NU. "No item" has to be assigned
        /// explicitly.
        /// </summary>
        NU = -1,
        X = 0,
        Y = 1,
        Z = 2,
        I = 3,
        J = 4,
        K = 5,
        MI = 6,
        MJ = 7,
        MK = 8,
        F = 9,
        cDiameter = 10,
        cRadius = 11,
        cLength = 12,
        cWidth = 13,
        cAngle = 14,
        PA = 15,
        PR = 16,
    }

    public enum enumEvalItemStyle
    {
        Style1 = 0,
        Style2 = 1,
    }

    /// <summary>
    /// 分区、板件注册点类型
    /// </summary>
    public enum enumPntShowType
    {
        AddMark,
        StarMark,
        PieMark,
    }
    /// <summary>
    /// 标记颜色
    /// </summary>
    public enum enumFlagFont
    {
        /// <summary>
        /// Only the odd values 1, 3, 5, 7 and 9 are defined. Casting an even integer, or 0, gives a
        /// value that matches no member.
        /// </summary>
        Font_One = 1,
        Font_Two = 3,
        Font_Three = 5,
        Font_Four = 7,
        Font_Five = 9,

    }

    /// <summary>
    /// 模具零件存放类型
    /// </summary>
    public enum enumEleBaseType
    {
        Un,
        Normal,
        CutPicture,
        TipFormation,
    }
    /// <summary>
    /// 板件类型（数据库中的数值）
    /// </summary>
    public enum enumEleType
    {
        /// <summary>
        /// The summary says these numbers are the values kept in the database. Existing members
        /// must keep their numbers, and a new member needs an unused value, or stored elements will
        /// load as the wrong type.
        /// </summary>
        Un = -1,

        Point = 0,
        Line = 1,
        Circle = 2,
        Arc = 3,
        Ellipse = 4,
        Plane = 5,
        Cylinder = 6,
        Sphere = 7,
        Cone = 8,
        Torus = 9,
        Slot = 10,
        Rect = 11,
        Curve = 12,
        Surface = 13,
        ExtGeo = 14,
        EdgePoint = 15,

        /// <summary>
        /// The numbers form groups: geometry runs 0–15, size items 20–21, form tolerances 30–35,
        /// orientation and location tolerances 40–51, and special kinds 80–85. The gaps between the
        /// groups are unused values.
        /// </summary>
        Distance = 20,
        Angle = 21,

        Straightness = 30,
        Flatness = 31,
        Circularity = 32,
        Cylindricity = 33,
        CurveProfile = 34,//ln
        SurfaceProfile = 35,//sf
        Parallelism = 40,
        Perpendicular = 41,
        Angularity = 42,
        Position = 43,
        Coaxiality = 44,
        Concentricity = 45,
        Symmetry = 46,
        Crnout = 47,
        Trnout = 48,

        PositionLine = 49,     //位置度线注
        PositionPlane = 50,    //位置度面注
        CompositePosition = 51,    //组合位置度

        Paras = 80,//工件的系统变量定义（Define）

        TermParas = 81,//用于实例化产品目标（NodeData）

        PcsEle = 82,//工件定义板件的类型（为了不重名再定义），该板件Element为空

        CutPicture = 83,//模具切割板件
        TipInformation = 84, //模具项目压接端子
        
        ScanGroup = 85,
    }
    /// <summary>
    /// 构造类型
    /// </summary>
    public enum enumEleContructType
    {
        NU,
        AutoTouch,      //Automatic
        ManualTouch,    //Manual
        Cons,           //UnProcess product     无加工产品
        ToleranceT,     //UnProcess product
        ToleranceGD,    //UnProcess product
        Output,         //Report
    }
    /// <summary>
    /// 板件类型
    /// </summary>
    public enum enumPcsType
    {
        eAct,
        eNor,
        eCad,
    }
    /// <summary>
    /// OP验收项（结果）
    /// </summary>
    public enum enumCaptionItem
    {
        /// <summary>
        /// This column order differs from enumOutputType: here Actual is 0, whereas in
        /// enumOutputType Actual is 4. Casting between the two enums gives the wrong item.
        /// </summary>
        Actual = 0,
        Normal,
        Dev,
        UpTol,
        DownTol,
        State,
        Bonus,
        Max,
        Min,
        StatName,
    }
    /// <summary>
    /// 工件坐标板件使用状态
    /// </summary>
    public enum enumPlyMode
    {
        NU = 0,
        Nor,
        Act,
    }
    /// <summary>
    /// 运动方式
    /// </summary>
    public enum enumMoveMode
    {
        /// <summary>
        /// Error is 0, so an unassigned move mode reads as Error.
        /// </summary>
        Error = 0,  //非：自动测量、手动运动和自由模式时
        Auto,       //自动测量
        Manual,     //手动运动与自由模式
        Path,       //路径
    }
    /// <summary>
    /// 出报告的模式
    /// </summary>
    public enum enumNoteOutMode
    {
        eConfig,
        eName,       //使用名字
        eIndex,      //使用序号
        eT,          //仅公差项
        eName_T_H,   //使用Name，T并排
        eName_T_V,   //使用Name，T交叉
        eIndex_T,    //使用序号,T交叉
        Def1_tableStyle,   //大表格
        Def2_Separate,    //单表格
    }

    public enum enumOpenType
    {
        Un = 0,
        Create = 1,
        Modify = 2,
    }
    /// <summary>
    /// 出报告内容类型
    /// </summary>
    public enum enumOutputType
    {
        /// <summary>
        /// Null is 0 and Item is 1. The declaration order fixes every later number, so inserting a
        /// member shifts the values that follow it.
        /// </summary>
        Null,
        Item,       //序号
        Name,       //名称
        State,      //状态
        Actual,     //实际值
        Normal,     //理论值
        UpTol,      //上公差
        DnTol,      //下公差
        Dev,        //偏差
        Bon,        //补偿值
        Max,        //最大值
        Min,        //最小值
    }
    /// <summary>
    /// 查询存储库中文件的类别
    /// </summary>
    public enum enumRecType
    {
        Null = 0,       //空类型
        /// <summary>
        /// KeyValRec is set to 1 explicitly; the members after it continue as 2, 3 and 4.
        /// </summary>
        KeyValRec = 1,  //关键字记录
        TextRec,        //文字记录
        PicRec,         //图片记录
        AccessRec,      //访问权限记录
    }
    /// <summary>
    /// 报告出报告方式
    /// </summary>
    public enum enumReportType
    {
        ST_SavePicture = 0,  //保存图片
        ST_CopyPicture,      //拷贝图片
        ST_SavePDF,          //PDF
        ST_SaveExcel,        //Excel
    }

    public enum enumPageTBType
    {
        UN = 0,      //未知
        Date,        //日期
        DateTime,    //日期和时间
        PageNum,     //页码
    }

    /// <summary>
    /// 出报告类型：标题; 备注信息; 数据标题; 数据列名; 数据项; 板件对齐页 ; 距离偏差值; 仪器型号; 测量时间; 数据显示页码; 动态报告数据/动态报告头部数据
    /// </summary>
    public enum enumPieceType
    {
        Null = 0, //空
        TitPiece,           //标题
        InfoPiece,          //备注信息
        DataTitPiece,       //数据标题
        DataColNamePiece,   //数据列名
        DataItemPiece,      //数据项
        MeaPntsPiece,       //板件对齐页
        PicPiece,           //图片（局部）
        ValuePiece,         //一些文本描述 如距离偏差值，仪器型号，测量时间，数据显示页码
    }
    public enum enumColType
    {
        Null = 0,             //空
        TitleCol,             //标题
        InfoCol,              //备注信息
        DataTitleCol,         //数据标题
        DataCol,              //数据
    }
    /// <summary>
    /// 选择方式
    /// </summary>
    public enum enumSelectType
    {
        face = 0,
        line = 1,
        point = 2,
        vecpoint = 3,
        box = 4,
    }
    /// <summary>
    /// 约束方法
    /// </summary>
    public enum enumConsMode
    {
        /// <summary>
        /// Un is -1, so default(enumConsMode) is Intersect (0). The numbering has gaps, for example
        /// 6, 7, 10, 13 and 17–19, so a loop over consecutive integers would hit values that match
        /// no member.
        /// </summary>
        Un = -1,
        Intersect = 0,    //Collect 
        Distance = 1,     //Dis         距离约束，相同则投影
        Project = 2,      //Project
        Symmetry = 3,     //Sym
        Parallel = 4,     //Para        相对线平行方向约束
        Perpendicular = 5,//Per         相对线垂直方向约束
        LineInter = 8,    //LineInter   线交工约束
        FaceLineInter = 9,//FaceLineInter 线面交工约束
        VectorOff = 11,   //VectorOff   偏置方向
        DistanceOff = 12, //DistanceOff 偏置距离
        Tangent = 14,     //Tan         相切
        CutRound = 15,    //CutRound    曲线两元素的倒圆 可刀具修正
        TanPoint = 16,    //TanPoint    将一点相关变换到平面上
        Combine = 20,     //Combine     将相关的组合在一起
        Fit = 21,         //Fit         拟合
        Angle = 22,       //Angle       角度
        FourBor = 23,     //FourBor     四边约束
        TwoArc = 24,      //TwoArc      两条轴线
        ThreeCir = 25,    //ThreeCir    三个圆
        GetTerms = 26,    //GetTerms    取名义项
        Theory = 27,      //Theory      理论项
        ReShow = 28,      //ReShow      重显约束：依次显示名义约束
    }
    /// <summary>
    /// 参数：所有属性绑定各项参数（测头、打点、坐标系等）
    /// </summary>
    public enum enumCommPara
    {
        Para_CAD_Light,
        Para_Machine,
        Para_VecLength,
    }
    /// <summary>
    /// 项目列表状态
    /// </summary>
    public enum enumProListState
    {
        Normal = 0,
        ReadOnly = 1,  //只读
        RunPro = 2,    //批处理运行项目
    }
    public enum enumDisplayState
    {
        Display,
        UnDisplay,
    }
    /// <summary>
    /// 扫描类型
    /// </summary>
    public enum enumScanType
    {
        /// <summary>
        /// Un is -1, so an unassigned scan type reads as CloseLine (0).
        /// </summary>
        Un = -1,
        CloseLine,//封闭线
        OpenLine,//开放线
        Perimeter,//周线
        Rotate,//圆形:直线
        Section,//截面线:直线
        Surface,//面扫瞄
        UV,//UV扫描
    }
    /// <summary>
    /// 点状态
    /// </summary>
    public enum enumPointState
    {
        /// <summary>
        /// SP_NO is -1, so default(enumPointState) is SP_NS (0), the not-measured state.
        /// </summary>
        SP_NO = -1,             //未知点
        SP_NS = 0,              //未实测点
        SP_NE = 1,              //出错的测量点
        SP_NN = 2,              //无穷点
        SP_OIP = 3,             //外报点
        SP_IIP = 4,             //内报点

    }
    /// <summary>
    /// 点类型
    /// </summary>
    public enum enumPointType
    {
        VectorPoint = 0,
        CornerPoint = 1,
        AnglePoint = 2,
        EdgePoint = 3,
    }
    /// <summary>
    /// 工作平面状态
    /// </summary>
    public enum enumGeoAxis
    {
        NU = 0,
        PLN = 1,
        AXS = 2,
    }
    /// <summary>
    /// 模块名
    /// </summary>
    public enum enumModuleName
    {
        InspectUI = 0,
        publicModule = 1,
        PcsManager = 2,
    }
    /// <summary>
    /// 公差规则
    /// </summary>
    public enum enumTolRule
    {
        Un = 0,
        RFS = 1,
        MMC = 2,
        LMC = 3,
    }
    /// <summary>
    /// 路径类型
    /// </summary>
    public enum enumPathType
    {
        eMsVP = 0,
        eMsMP = 1,
        eMsPP = 2,
    }
    public enum enumProbeHeadType
    {
        /// <summary>
        /// Fixed is -1, so default(enumProbeHeadType) is Manual (0).
        /// </summary>
        Fixed = -1,
        Manual = 0,//手动
        Auto = 1,//自动
    }
    /// <summary>
    /// 安全平面的作用范围
    /// </summary>
    public enum enumSaftPlaneUsingMode
    {
        /// <summary>
        /// Both (3) is numerically In|Out (1|2), while All (4) is a separate bit. A test such as
        /// (mode &amp; In) != 0 is true for In and Both but false for All.
        /// </summary>
        NU = 0,
        In = 1,
        Out = 2,
        Both = 3,
        All = 4,
    }

    /// <summary>
    /// 报告，动态报告显示样式
    /// </summary>
    public enum enumSpanData_Mode
    {
        Style0 = 0,
        Style1 = 1,
        Style2 = 2,
        Style3 = 3,
        Style4 = 4,
    }

    /// <summary>
    /// 测点类型
    /// </summary>
    public enum enumMeaColType
    {
        Null = 0,
        Index = 1,
        Type = 2,
        X = 3,
        Y = 4,
        Z = 5,
        I = 6,
        J = 7,
        K = 8,
    }
    /// <summary>
    /// 测点类型
    /// </summary>
    public enum enumMeaPntType
    {
        Touch = 0,
        UnTouch = 1,
        Theory = 2,
    }
    /// <summary>
    /// 板件使用状态
    /// </summary>
    public enum enumFunUseState
    {
        Nu = 0, //初始与未知
        NotUse = 1,//放弃
        Use = 2,//使用
    }

    public enum enumPicLoca
    {
        Left,
        Right,
    }
    /// <summary>
    /// 内外轮廓（主界面输出使用）
    /// </summary>
    public enum enumEleInOut
    {
        NU = 0,
        Inner = 1,
        Outer = 2
    }

    public enum enumProbeShowMode
    {
        NoMachine = 0,      //无设备Senfsor
        UnDisplay = 1,      //不显示Style
        Disp_All = 2,       //显示Style
        Disp_Head = 3,      //显示Head
        Disp_Stylus = 4,    //显示Stylus
    }

    /// <summary>
    /// 坐标轴向
    /// </summary>
    public enum enumPCS_FACE
    {
        ePCS_FACE_NONE = 0,
        /// <summary>
        /// The positive directions are 1–3 and the matching negatives are 4–6, so each negative
        /// axis is its positive value plus 3. For example, ZPLUS 3 maps to ZMINUS 6.
        /// </summary>
        ePCS_XPLUS = 1,
        ePCS_YPLUS = 2,
        ePCS_ZPLUS = 3,
        ePCS_XMINUS = 4,
        ePCS_YMINUS = 5,
        ePCS_ZMINUS = 6,
        ePCS_FEAT = 7,		            //根据测孔自动定向
        ePCS_3D = 8,
        ePCS_WKPLANE = 9,
    }
    /// <summary>
    /// 测头补偿模式
    /// </summary>
    public enum enumCompensateMode
    {
        Vector = 0,     //模式：矢量
        PcsDir = 1,     //模式：投影
    }

    public enum enumScanMethod
    {
        EqualDis = 0,    //等距
        AutoDis = 1,     //依时间自动扫描
    }
    public enum enumFirstMethodScanMethod
    {
        Line = 0,    //直线
        Variable = 1,    //变区
        Axis = 2,    //轴线
    }
    /// <summary>
    /// 测量点个数为1，2，3
    /// </summary>
    public enum enumEdgePointType
    {
        /// <summary>
        /// Each value equals its point count. default(enumEdgePointType) is 0, which is not a
        /// defined member.
        /// </summary>
        OnePoint = 1,     //门筒形    
        TwoPoint = 2,
        ThreePoint = 3,    //L型
    }

    /// <summary>
    /// 电极模式测量点类型（临时测量使用）
    /// </summary>
    public enum enumElectordPointType
    {
        /// <summary>
        /// TG_UN is -1, so an unassigned point type reads as TG_MEA (0).
        /// </summary>
        TG_UN = -1,
        TG_MEA = 0,   //测量点
        TG_PCS = 1,   //坐标板件点（待替换）
        TG_MEA_PICK = 2,   //已选取的测量点（已替换）
        TG_PCS_REPLACE = 3,//已选择的坐标板件点（待替换）
        TG_ALL = 4,
    }

    /// <summary>
    /// 第一个电极点参数设备(第一个电极点参数设备)
    /// </summary>
    public enum enumElectordParameter
    {
        /// <summary>
        /// The values run 0–29 with no gap. Inserting a member in the middle means renumbering
        /// every member after it.
        /// </summary>
        Electord_sBasePath=0,          //基础电极目录(电极存储的基础目录)，用于名义创建电极坐标系和读取模板电极
        Electord_MeasurePcsPoint=1,    //测量使用坐标板件点(测量电极所使用的坐标板件点)
        Electord_BackDistance1=2,      //点测量回退距离(点测量每次到达测量点位置后的回退距离，回退点使用安全位置获取)
        Electord_BackDistance2=3,      //直线扫描回退距离(直线扫描每次到达扫描起始点位置后的回退距离，回退点使用安全位置获取)

        Electord_bUserColor=4,         //是否使用电极颜色(是否使用电极颜色)
        Electord_cColorEnt_0=5,        //电极颜色顶端1(电极颜色顶端1)
        Electord_cColorEnt_1=6,        //电极颜色顶端2(电极颜色顶端2)
        Electord_cColorEnt_2=7,        //电极颜色顶端3(电极颜色顶端3)
        Electord_cColorEnt_3=8,        //电极颜色顶端4(电极颜色顶端4)
        Electord_cColorEnt_4=9,        //电极颜色顶端5(电极颜色顶端5)
        Electord_bColor_0=10,          //电极颜色0(电极颜色0)
        Electord_bColor_1=11,          //电极颜色1(电极颜色1)
        Electord_bColor_2=12,          //电极颜色2(电极颜色2)
        Electord_bColor_3=13,          //电极颜色3(电极颜色3)
        Electord_bColor_4=14,          //电极颜色4(电极颜色4)
        Electord_dMinArea=15,          //最小测量面积(最小测量面积)
        Electord_dOutR=16,             //外接R(外接R)
        Electord_dIntR=17,             //内接R(内接R)

        Electord_dBOf=18,              //点坐标系偏移S(坐标系偏移)
        Electord_CoordinatePointPrefix=19, //坐标板件点前缀 (坐标板件点前缀 )
        Electord_MeasurePointPrefix=20,//测量点前缀(测量点前缀)
        Electord_TablePointNum=21,     //表格中测量点个数(表格中测量点个数)
        Electord_FirstCoordinatePointSearchDistance=22, // 第一个坐标板件点的查询距离(第一个坐标板件点的查询距离)

        //模具平面（线切割使用与名义引导电极初始设置）
        Mould_dMinArea=23,             //最小测量面积(最小测量面积)
        Mould_dPlaneParaU=24,               //平面间距离(平面间距离)
        Mould_dPlaneParaV=25,               //平面内距离(平面内距离(只用于预填充试图的矩形才用参数)) 
        Mould_dCylinderParaU=26,            //圆柱面间距(圆柱面间距离)
        Mould_dCylinderParaV=27,            //圆柱圆周线间距(圆柱圆周线间距离)
        Electord_MaxBoxLen=28,         // 搜索最大的box(查询板件使用板件的最大范围)

        Electord_SaftyPlane=29,         // 安全平面(测量电极过程中检出安全距离的单位法线矢量)
    }

    /// <summary>
    /// 找边界的类型
    /// </summary>
    public enum enumCurvePickPara
    {
        /// <summary>
        /// The values run 0–9 with no gap. Curve_nFindMethod holds a number whose meaning the
        /// comment gives as 0, 1 or 2.
        /// </summary>
        Curve_bclose = 0,      //是否封闭
        Curve_bScan = 1,      // 是否进行纵向的扫描
        Curve_bInnerEdge = 2,//点是否在模具边的里面(点是否是内点，否则是外点)
        Curve_dEdgeOffset = 3,// 模具内外边线的间距(模具内外边线的间距)
        Curve_dStep = 4,// 线搜索的间里(线搜索的间距)
        Curve_dMinStep = 5,//最小步长(最小步长)
        Curve_dApproachDis = 6, // 贴进时的距离(贴进时的距离)
        Curve_nFindMethod = 7,// 首次寻点的方法：0 为线性扫描，1 为目标扫描(首次寻点的方法,0:线形扫描,1:沿行变动扫描，2:沿轴变动扫描)

        Curve_nScanMethod = 8,//扫描方式
        Curve_nCalType = 9,

    }

    /// <summary>
    /// The values are single bits, so modifiers can be OR-ed together; Control|Shift is 6. The enum
    /// has no [Flags] attribute, so ToString on a combination prints the number rather than the
    /// member names.
    /// </summary>
    public enum enumKeyModifiers
    {
        Nu = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Window = 8,
    }

    /// <summary>
    /// 支持的工件格式
    /// </summary>
    public enum enumCadFileType
    {
        STP,   //*.stp
        IGES,  //*.igs
        SAT,   //*.sat
        /// <summary>
        /// UG and PROE list the same *.prt extension, so a file extension alone cannot determine
        /// which of the two types a file is.
        /// </summary>
        UG,    //*.prt

        PROE,  //*.prt
        CATIA4,   //*.model
        CATIA5,  //*.CATPart
        SloidWorks,  //*.sldprt
        ParaSolid, //*.x_t
        DXF,   //*.dxf
        DWG,   //*.dwg
        STL
    }

    public enum enumSensorType
    {
        TouchProbe = 0, //点测量
        ScanProbe,      //面扫描
        Camera,         //局部图片
        PointLaser,     //点激光
        LineLaser       //线激光
    }

    public enum enumJoyStickMode
    {
        MACHINE = 0,
        PCS = 1,
    }

    public enum enumHandOperatorType
    {
        Fun_AddMovePnt = 0,    //增加移动点测量点
        Fun_JudgeEleType = 1,  //临时测量使用，用于判断推杆想要测量的类型进行测量处理（插入圆或者拍照按钮功能触发）
        Fun_DeleteMeaPoint = 2,//删除测量点项目树上的临时测量点项目
        Fun_Apply = 3,         //相当于OK键
        Fun_MakeJoy = 4,       //出现摇杆界面
        /// <summary>
        /// Each F-key member equals its key number plus 4; F1 is 5 and F8 is 12.
        /// </summary>
        Fun_F1 = 5,            //F1按钮，在手操杆界面点击
        Fun_F2 = 6,            //F2按钮
        Fun_F3 = 7,            //F3按钮
        Fun_F4 = 8,            //F4按钮
        Fun_F5 = 9,            //F5按钮
        Fun_F6 = 10,           //F6按钮
        Fun_F7 = 11,           //F7按钮
        Fun_F8 = 12,           //F8按钮
    }

    /// <summary>
    /// 步骤头类型
    /// </summary>
    public enum enumProgNodeType
    {
        /// <summary>
        /// These values are implicit, so each member's number is its position in the list.
        /// Inserting or reordering a member renumbers every member after it, which changes anything
        /// that relies on the numbers.
        /// </summary>
        NULL = 0,       //未知类型
        Init,           //全局设置
        Custom,         //用户代码
        PCS,            //坐标板件
        Sensor,         //当前测头
        Mode,           //运动模式
        WorkPlane,      //工作平面
        Unit,           //当前单位

        Probe_Comp,     //测头补偿
        Probe_File,     //测头文件
        Probe_Angle,    //测头角度

        Auto_Geo,       //自动测量生成板件
        Manual_Geo,     //手动测量生成板件
        Const_Geo,      //约束生成板件
        Tol,            //评价公差
        Ouput,          //输出内容
        Sentence,       //语句

        View,           //报表视图
        BaseEle,        //基础板件
        SafePlane,      //安全平面
        GoToSafePlane,  //退到安全平面

        GoTo,           //移动
        /// <summary>
        /// If/Else/EndIf, Repeat/Until and For/Next are separate members, so a block's start and
        /// end are two distinct node types.
        /// </summary>
        If,             //如果
        EndIf,          //结束如果
        Else,           //否则

        Repeat,         //重复
        Until,          //直到满足

        For,            //执行，循环
        Next,           //执行结束


        Node_Group,     //步骤注释结点
        #region 临时测量功能版块步骤
        Display,       // 临时测量模式版块中的测量显示版块
        GoToPar,       // 临时测量模式版块中的运动版块 
        PtMeasPar,     // 临时测量模式版块中的点测量版块
        ClearResult,   // 临时测量模式版块中的清理版块
        ElectrodePar,  // 临时测量模式版块中的 电极测量版块
        ReportOutput,  // 临时测量模式版块中的 出报告
        #endregion
    }

    /// <summary>
    /// 步骤编辑状态
    /// </summary>
    public enum enumProgCellMode
    {
        NU = 0,    //不可改变
        Choice,    //选择此项，选择下拉框
        Modify,    //修改此处，弹出编辑框
    }
    /// <summary>
    /// 表格编辑框类型
    /// </summary>
    public enum enumProgCellType
    {
        NU = -1,    //未知（用于不可编辑的表格框）
        Int = 0,    //整型
        Str = 1,    //字符串型
        Dou = 2,    //双精度型
        Log = 3,   //逻辑表达式
        Var4 = 4,    //四维数组变量---->不用
        Express = 5,     //--------------->代码所对应的编辑框。
    }

    /// <summary>
    /// 检具步骤运行状态
    /// </summary>
    public enum enumProRunState
    {
        /// <summary>
        /// NU is -1, so default(enumProRunState) is Ready (0).
        /// </summary>
        NU = -1,    //未知状态
        Ready = 0,  //将要执行步骤
        Right = 1,  //正在执行步骤
        Now = 2,    //准备执行步骤
        Runed = 3,  //已执行步骤
        No = 4,     //未知状态（步骤在运行过程)
    }
    public enum enumPartMoveMode
    {
        UN = -1,    //未知类型
        Touch = 1,  //点测量
        ActTouchScan = 2,   //实扫描
        NorTouchScan = 3,   //面扫描
        LaserLineScan = 4,  //线激光
        LaserCurveScan = 5, //曲线激光
        UnknowScan = 6,     //未知类型
    }
    /// <summary>
    /// Every failure state is negative and both OK states are non-negative. A check of "&gt;=
    /// PartOK" therefore accepts only PartOK and PartOKHomed.
    /// </summary>
    public enum enumPartInfo
    {
        PartConnectFail = -101,//未连接
        PartInitFail = -100,   //初始化失败
        PartNG = -1, //不正常
        PartOK = 0,  //正常
        PartOKHomed = 1, //原点OK
    }
    public enum enumPartStatus
    {
        /// <summary>
        /// Abnormal is -1, so default(enumPartStatus) is Idle (0), not the post-initialisation
        /// Abnormal state.
        /// </summary>
        Abnormal = -1,    //零件初始化后的状态
        Idle = 0,         //闲置
        Runing = 1,       //运行
    }
    /// <summary>
    /// Value 1 is unused; running is 2. A cast from 1 yields an undefined state.
    /// </summary>
    public enum enumProgState
    {
        eCancle = -2,   //人工停止
        eError = -1,    //异常停止
        eStop = 0,      //正常停止
        eRuning = 2,    //正常运行
    }

    public enum enumCmd
    {
        TOUCHIJK,//有方向的打点
        TOUCH,//无方向打点
        GOTO,//运动到某一点
        PROBE,//测头补偿
    }
    /// <summary>
    /// 执行结果类型
    /// </summary>
    public enum enumRet
    {
        /// <summary>
        /// Success is 0 and every other result is negative.
        /// </summary>
        eOK = 0,
        eNG = -1,
        eUN = -2,
        eER = -3,
    }
    
    public enum enumHomeMode
    {
        HomeAll = 0,
        HomeX = 1,
        HomeY = 2,
        HomeZ = 3,
    }

    /// <summary>
    /// 语言
    /// </summary>
    public enum enumLanuage
    {
        zh_CN = 0,
        zh_TC = 1,
        en_US = 2,
    }
    public enum enumRuningMode
    {
        /// <summary>
        /// NU is 0, so an unassigned running mode reads as NU rather than ALL or Step.
        /// </summary>
        NU = 0,
        ALL = 1,
        Step = 2,
    }
    /// <summary>
    /// TPE工装
    /// </summary>
    public enum enumSoftType
    {
        DInspect = 65,  //部分工装方案
        MInspect = 66,  //手动工装方案
        XInspect = 67,  //自动工装方案
    }
    
    /// <summary>
    /// 消息对话框类型
    /// </summary>
    public enum enumExcType
    {
        /// <summary>
        /// The members are not declared in numeric order: Calibation (99) and Home (88) come after
        /// Tip (1). Ordering by value does not follow this declaration order.
        /// </summary>
        Error = -1,    //报错-------------------------->报错提示-->眼睛：红色扩展提示
        Warn = 0,//某些项目错误（公差等）---------------->错误提示（叹号：黄色）
        Tip = 1,//操作提示        ---------------------->操作提示-->感叹绿色边框
        Calibation = 99,//仅在标定界面使用--------------->调头角度--->绿色感叹
        Home = 88,  //过游戏界面完成之后，需要回零的良性提示           
    }

    public enum enumToolStripType
    {
        Nu = 0,
        AutoTool = 1,
        ManTool = 2,
        ConTool = 3,
        ShapeTool = 4,
        LocTolTool = 5,
        PcsTool = 6,
        WorkPlnTool = 7,
        MeasureTool = 8,
        AngleDisTool = 9,
    }
}
