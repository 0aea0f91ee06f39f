namespace Inspect_Model
{
    /// <summary>
    /// 单位类型
    /// </summary>
    public enum enumUnit
    {
        /// <summary>
        /// mm has the value 0 and is the default for an enumUnit field that is never assigned.
        /// Reordering the two members would swap what stored or cast integers mean.
        /// </summary>
        mm,
        /// <summary>
        /// inch is 1. Add any new unit after it so the existing numeric values stay the same.
        /// </summary>
        inch
    }

    /// <summary>
    /// 向量显示模式
    /// </summary>
    public enum enumVectorDisplay
    {
        /// <summary>
        /// Radian is 0 and is therefore the default display mode for an unassigned
        /// enumVectorDisplay.
        /// </summary>
        Radian,
        /// <summary>
        /// Degree is 1. Swapping the order would change the meaning of any integer already
        /// converted to this enum.
        /// </summary>
        Degree
    }

    #region 视图对象类型

    /// <summary>
    /// 延用CAD原有的六个视图
    /// </summary>
    public enum enumViewMode
    {
        /// <summary>
        /// X+
        /// </summary>
        eXPlus,
        /// <summary>
        /// X-
        /// </summary>
        eXMinu,
        /// <summary>
        /// Y+
        /// </summary>
        eYPlus,
        /// <summary>
        /// Y-
        /// </summary>
        eYMinu,
        /// <summary>
        /// Z+
        /// </summary>
        eZPlus,
        /// <summary>
        /// Z-
        /// </summary>
        eZMinu,
        /// <summary>
        /// 等轴测
        /// </summary>
        eIso,
    }

    #endregion

    #region 图形处理类型

    /// <summary>
    /// 图形处理
    /// </summary>
    public enum enumViewGraphNoteOperate
    {
        /// <summary>
        /// 图形旋转
        /// </summary>
        eGraphRotate,
        /// <summary>
        /// 图形平移
        /// </summary>
        eGraphPan,
        /// <summary>
        /// 图形缩放
        /// </summary>
        eGraphModeration,
        /// <summary>
        /// 图形缩放(不使用滚轮)
        /// </summary>
        eGraphZoom,
        /// <summary>
        /// 图形最大化
        /// </summary>
        eGraphZoomMax,
        /// <summary>
        /// 标注移动
        /// </summary>
        eNoteMove=20,
        /// <summary>
        /// 标注区域选择
        /// </summary>
        eNoteRange
    }

    #endregion

    #region CAD图形处理类型

    /// <summary>
    /// 图形处理
    /// </summary>
    public enum enumViewCADSelect
    {
        /// <summary>
        /// 选择点
        /// </summary>
        eSelPoint,
        /// <summary>
        /// 选择边线
        /// </summary>
        eSelEdge,
        /// <summary>
        /// 选择面（片体）
        /// </summary>
        eSelFace,
        /// <summary>
        /// 选择顶点
        /// </summary>
        eSelVex,
        /// <summary>
        /// 选择一个框
        /// </summary>
        eSelBox
    }

    /// <summary>
    /// 图形处理
    /// </summary>
    public enum enumViewDispMode
    {
        /// <summary>
        /// 线框
        /// </summary>
        eWireframe,
        /// <summary>
        /// 隐藏线
        /// </summary>
        eHiddenLine,
        /// <summary>
        /// 光滑渲染
        /// </summary>
        eGouraud,
        /// <summary>
        /// 显示测点、测球
        /// </summary>
        eDispPcs = 88,
        /// <summary>
        /// 关闭显示测点、测球
        /// </summary>
        eUnDispPcs,
        /// <summary>
        /// 显示测量方向
        /// </summary>
        eDisNorPcs,
        /// <summary>
        /// 关闭显示测量方向
        /// </summary>
        eUnDispNorPcs,
    }

    #endregion

    #region ToolTip关键字

    /// <summary>
    /// ToolTip关键字
    /// </summary>
    public enum enumToopTipKey
    {
        #region 检测模型分析界面

        /// <summary>
        /// 删除成功
        /// </summary>
        InspectUI_DelSuccess,
        /// <summary>
        /// 确认删除
        /// </summary>
        InspeceUI_DelTip,
        /// <summary>
        /// 主向量不能为空
        /// </summary>
        InspectUI_MainVecValid,
        /// <summary>
        /// PER值为0-60
        /// </summary>
        InspectUI_VectorPer,
        /// <summary>
        /// LINE长度值为正数
        /// </summary>
        InspectUI_LineLValid,
        /// <summary>
        /// ARC夹角值为正数
        /// </summary>
        InspectUI_ArcAngle,
        /// <summary>
        /// LINE主矢量主轴方向为+-X,+-Y,+-Z
        /// </summary>
        InspectUI_LSAxisValid,
        /// <summary>
        /// 组合次数为正整数，且小于等于5
        /// </summary>
        InspectUI_CombineCount,
        /// <summary>
        /// 直径值为正数
        /// </summary>
        InspectUI_DiameterValid,
        /// <summary>
        /// 锥度角为正数
        /// </summary>
        InspectUI_ConeAngle,
        /// <summary>
        /// 球半径为正数
        /// </summary>
        InspectUI_BallRadius,
        /// <summary>
        /// 测点数据错误
        /// </summary>
        InspectUI_DataErr,
        /// <summary>
        /// 名称不符合表达结构的要求，请检查
        /// </summary>
        InspectUI_NameErr,
        /// <summary>
        /// 构造失败，请检查构造参数
        /// </summary>
        InspectUI_ConsFailed,
        /// <summary>
        /// 变换失败，请检查变换参数
        /// </summary>
        InspectUI_ChangeFailed,
        /// <summary>
        /// 要素数据不能为空，请检查
        /// </summary>
        InspectUI_EleNotEmpty,
        /// <summary>
        /// 所选要素类型不一致，请检查
        /// </summary>
        InspectUI_EleNotIdentical,
        /// <summary>
        /// 平面数据不可为空，请检查
        /// </summary>
        InspectUI_PlaneNotEmpty,
        /// <summary>
        /// 数据错误，所选要素不存在，请检查
        /// </summary>
        InspectUI_EleNotExist,
        /// <summary>
        /// 构造失败或尺寸解析失败，请检查
        /// </summary>
        InspectUI_GeoErr,
        /// <summary>
        /// 辅助向量值不合法
        /// </summary>
        InspectUI_AuxVecValid,
        /// <summary>
        /// 投影面向量值不合法
        /// </summary>
        InspectUI_PlaneVecValid,
        /// <summary>
        /// 节点数据计算完成
        /// </summary>
        InspectUI_NodeFinished,
        /// <summary>
        /// 节点数据计算开始
        /// </summary>
        InspectUI_NodeStart,
        /// <summary>
        /// 节点名称为 {0}
        /// </summary>
        InspectUI_NodeRun,
        /// <summary>
        /// 提示信息
        /// </summary>
        InspectUI_TipInfo,
        /// <summary>
        /// 保存成功
        /// </summary>
        InspectUI_SaveSuccess,
        /// <summary>
        /// 保存失败
        /// </summary>
        InspectUI_SaveFail,
        /// <summary>
        /// 退出提示信息
        /// </summary>
        InspectUI_QuitTip,
        /// <summary>
        /// 退出保存提示信息
        /// </summary>
        InspectUI_QuitSaveTip,
        /// <summary>
        /// 解析总共有 {0} 个基础节点
        /// </summary>
        InspectUI_ManualCount,
        /// <summary>
        /// 测量点列表为空
        /// </summary>
        InspectUI_MoveListEmpty,
        /// <summary>
        /// 测针名称不可为空
        /// </summary>
        InspectUI_ProbeNameEmpty,
        /// <summary>
        /// 数据失常，暂时不具备保存条件
        /// </summary>
        InspectUI_Abnormal,
        /// <summary>
        /// 未发现CPU芯片ID
        /// </summary>
        InspectUI_NotCPUId,
        /// <summary>
        /// 名称
        /// </summary>
        InspectUI_CompName,
        /// <summary>
        /// 连接中断
        /// </summary>
        InspectUI_LogOut,
        /// <summary>
        /// 系统异常
        /// </summary>
        InspectUI_SystemErr,
        /// <summary>
        /// 数据格式异常
        /// </summary>
        InspectUI_DataFormatErr,
        /// <summary>
        /// 起始角度应小于结束角度
        /// </summary>
        InspectUI_StartAngleEndAngle,
        /// <summary>
        /// 未检测到加密狗
        /// </summary>
        InspectUI_NotCheck,
        /// <summary>
        /// 加密校验失败，软件退出运行。
        /// </summary>
        InspeceUI_EndCheck,
        /// <summary>
        /// 未检测到加密狗及网络加密文件，请检查是否连接好加密狗及网络加密文件可用加密狗及网络加密文件
        /// </summary>
        InspeceUI_NoDogAndFile,
        /// <summary>
        /// 未检测到加密狗，该电脑不是授权电脑
        /// </summary>
        InspeceUI_NotCheckPC,
        /// <summary>
        /// 测量软件使用有效期为
        /// </summary>
        InspeceUI_ExpirationDate,
        /// <summary>
        /// 检查到最新版本是：
        /// </summary>
        InspeceUI_ConfirmUpdate,
        /// <summary>
        /// 重新打开主窗口时，提示“加载中”
        /// </summary>
        InspectUI_WindowLoad,
        /// <summary>
        /// 正在加载测量数据量较大
        /// </summary>
        InspectUI_DateLoad,
        /// <summary>
        /// 检测 模型分析加载执行完成
        /// </summary>
        InspectUI_LoadFinish,
        /// <summary>
        /// 确认清空
        /// </summary>
        InspectUI_ConfirmClear,
        /// <summary>
        /// 该操作将删除该工件检测列表中的所有单元，是否进行删除操作
        /// </summary>
        InspectUI_ClearTip,
        /// <summary>
        /// 正在初始化Pcs列表
        /// </summary>
        InspectUI_InitPcs,
        /// <summary>
        /// 保存项目
        /// </summary>
        InspectUI_SaveProject,
        /// <summary>
        /// 正在执行初始化，时间比较长，请耐心等待
        /// </summary>
        InspectUI_Init,
        /// <summary>
        /// 正在获取图片
        /// </summary>
        InspectUI_PicFilt,
        /// <summary>
        /// 正在保存图片
        /// </summary>
        InspectUI_SavePic,
        /// <summary>
        /// 数据量较大，正在构造测针数据
        /// </summary>
        InspectUI_Probe,
        /// <summary>
        /// 数据量较大，正在构造测针拆分旋转数据
        /// </summary>
        InspectUI_ProbeRotate,
        /// <summary>
        /// 导出模型中，请等待
        /// </summary>
        InspectUI_SATFilt,
        /// <summary>
        /// 正在进行SAT输出
        /// </summary>
        InspectUI_OutputSAT,
        /// <summary>
        /// 请等待机床重启三轴定位完成
        /// </summary>
        InspectUI_Rebooting,
        /// <summary>
        /// 请选择目标文件夹
        /// </summary>
        InspectUI_SelObjPath,
        /// <summary>
        /// 当前路径已复制至粘贴板
        /// </summary>
        InspectUI_CopyPath,
        /// <summary>
        /// 该CAD工程文件路径不存在，请重新选择
        /// </summary>
        InspectUI_ProNotExist,
        /// <summary>
        /// 无法打开测量记录文件
        /// </summary>
        InspectUI_SoftOpen,
        /// <summary>
        /// 项目文件(*.pro)|*.pro
        /// </summary>
        InspectUI_ProjectFileFilter,
        /// <summary>
        /// 将该点设为非测点
        /// </summary>
        InspeceUI_Set_Nonuse,
        /// <summary>
        /// 将该点设为项目点
        /// </summary>
        InspeceUI_Set_Project,
        /// <summary>
        /// 将该点设为坐标系矢量
        /// </summary>
        InspeceUI_Set_Vector,
        /// <summary>
        /// 删除当前要素中的这些点
        /// </summary>
        InspectUI_ConfirmDel,
        /// <summary>
        /// 删除后，节点以及节点关系将会不可恢复，请确认!
        /// </summary>
        InspectUI_ConfirmClearPoint,
        /// <summary>
        /// 清除节点点集文件
        /// </summary>
        InspectUI_ConfirmClearFiles,
        /// <summary>
        /// 请输入标准件尺寸值
        /// </summary>
        InspectUI_NoGaugeBlockValue,
        /// <summary>
        /// 获取节点最终数据失败，请检查
        /// </summary>
        InspectUI_NoValidValue,
        /// <summary>
        /// These members have no explicit values. They continue the implicit count from
        /// InspectUI_NoValidValue, so inserting or removing any key above them shifts every later
        /// integer value in this enum.
        /// </summary>
        InspectUI_Electord_PicSave,
        /// <summary>
        /// Each key is one above the key before it. Code that converts keys to int only stays valid
        /// while the order is kept.
        /// </summary>
        InspectUI_Electord_FirstNot,
        /// <summary>
        /// Keys are matched by name when turned into text with ToString, so renaming a member
        /// changes the lookup string.
        /// </summary>
        InspectUI_Electord_ProbeMove,
        /// <summary>
        /// A run of Electord keys with no summaries; the name is the only description each key
        /// carries.
        /// </summary>
        InspectUI_Electord_RunSuccess,
        /// <summary>
        /// Adding a key here renumbers every key after it in the enum, including the Cons and
        /// PcsManager groups.
        /// </summary>
        InspectUI_Electord_FirstError,
        /// <summary>
        /// Member names must stay unique within the enum, or the file will not compile.
        /// </summary>
        InspectUI_Electord_PcsPntError,
        /// <summary>
        /// The order within this run is not required by the enum itself; only numeric consumers
        /// depend on it.
        /// </summary>
        InspectUI_Electord_PcsBuildFail,
        /// <summary>
        /// Values here are consecutive integers following the keys above.
        /// </summary>
        InspectUI_Electord_MeaPntError,
        /// <summary>
        /// Keep this name when relabelling the text, since the key identifies the message, not its
        /// wording.
        /// </summary>
        InspectUI_Electord_OutputSuccess,
        /// <summary>
        /// Same numbering rule applies: append new keys rather than insert, when integer values
        /// matter.
        /// </summary>
        InspectUI_Electord_ModifyPcsPntErr,
        /// <summary>
        /// A run of related keys kept together for grouping only; the compiler assigns nothing
        /// special to groups.
        /// </summary>
        InspectUI_Electord_SafePlaneNot,
        /// <summary>
        /// Each key's value equals its position counted from InspectUI_DelSuccess at 0.
        /// </summary>
        InspectUI_Electord_DataError,
        /// <summary>
        /// Enum.Parse on this name is case-sensitive by default, so changing case breaks parsing of
        /// stored names.
        /// </summary>
        InspectUI_Electord_ProbeAngleFail,
        /// <summary>
        /// Same implicit numbering as the keys around it.
        /// </summary>
        InspectUI_Electord_PcsFail,
        /// <summary>
        /// Shortest name in the Electord run; it is still a distinct member with its own value.
        /// </summary>
        InspectUI_Electord_Pcs,
        /// <summary>
        /// Values follow the position in the declaration.
        /// </summary>
        InspectUI_Electord_PickPoint,
        /// <summary>
        /// Distinct from PcsNoExist below; they are separate keys with separate values.
        /// </summary>
        InspectUI_Electord_PcsNull,
        /// <summary>
        /// Distinct from PcsNull above.
        /// </summary>
        InspectUI_Electord_PcsNoExist,
        /// <summary>
        /// Separate key from the measuring point list key on the next lines.
        /// </summary>
        InspectUI_Electord_PcsPntListNull,
        /// <summary>
        /// Same implicit numbering rule as the surrounding members.
        /// </summary>
        InspectUI_Electord_MeaPntListNull,
        /// <summary>
        /// Value is one more than MeaPntListNull.
        /// </summary>
        InspectUI_Electord_NoSelMeaPnt,
        /// <summary>
        /// Last Electord key without a summary; the documented keys that follow continue counting
        /// from here.
        /// </summary>
        InspectUI_Electord_ParaError,

        /// <summary>
        /// 所选测量点数量少于2，无法构造点要素
        /// </summary>
        InspectUI_Electord_SelectedEntityLess,

        /// <summary>
        /// 组合完成：剩余有{左侧线的最大测点数}+{右侧线最大测点数} Mesa小于组合后的测点数
        /// </summary>
        InspectUI_Electord_MesaLessThanApex,

        /// <summary>
        /// 要素数据不完整
        /// </summary>
        InspectUI_Electord_DataNoOk,

        /// <summary>
        /// 节点名称粘贴成功
        /// </summary>
        InspectUI_CopySuccess,
        /// <summary>
        /// 名称在当前节点序列中未找到
        /// </summary>
        InspectUI_NotFind,
        /// <summary>
        /// 新建的Pcs节点数据，与已有节点重名
        /// </summary>
        InspectUI_NameRepeat,
        /// <summary>
        /// 请先删除当前项目再进行新工作单删除操作
        /// </summary>
        InspectUI_DelPro,
        /// <summary>
        /// 请先删除当前节点以及与当前节点相关的节点，然后再进行坐标更改操作
        /// </summary>
        InspeceUI_InfoClearUpdate,
        /// <summary>
        /// 结果要素导出成功
        /// </summary>
        InspectUI_ExcelTip,

        #region  构造

        /// <summary>
        /// 经检查所选的节点数据，处于邻面或测量顺序发生错误情况无法构造合法空间等距线
        /// </summary>
        InspectUI_Cons_Pnt_CombineTiplInfo,
        /// <summary>
        /// 经校验所选点要素数量不满足构造拟合操作要求（拟合点数量大于二）,不满足该要素构造条件
        /// </summary>
        InspectUI_Cons_Pnt_FitTiplInfo,
        /// <summary>
        /// 经检查所选的节点数据坐标，不满足对称构造的条件，所构造的对称中心为最末节点坐标
        /// </summary>
        InspectUI_Cons_Pnt_SymmetryTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足求面内线线交点所要求的条件
        /// </summary>
        InspectUI_Cons_Pnt_LineInterTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足求空间面线交点所要求的条件
        /// </summary>
        InspectUI_Cons_Pnt_FaceLineInterTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足求点投影所要求的条件
        /// </summary>
        InspectUI_Cons_Pnt_ProjectTiplInfo,
        /// <summary>
        /// 经检查所选的节点数据和构造参数，不满足矢量偏离所要求的条件
        /// </summary>
        InspectUI_Cons_Pnt_VectorOffTiplInfo,
        /// <summary>
        /// 经检查所选的节点数据和构造参数，不满足距离偏离所要求的条件
        /// </summary>
        InspectUI_Cons_Pnt_DistanceOffTiplInfo,
        /// <summary>
        /// 经检查所选的节点数据和构造参数，不满足中心点（切点）所要求的条件
        /// </summary>
        InspectUI_Cons_Pnt_TanPointTiplInfo,
        /// <summary>
        /// 求交计算失败,该节点存在跳出情况，未取交点数据输出
        /// </summary>
        InspectUI_Cons_Pnt_IntersectTiplInfo,
        /// <summary>
        /// 节点更改重算完成
        /// </summary>
        InspectUI_Cons_Pnt_ReShowTiplInfo,
        /// <summary>
        /// 请选择一个或多个点要素
        /// </summary>
        InspectUI_Cons_Pnt_SelectSomeGeo,
        /// <summary>
        /// 系统只支持一个点要素构造
        /// </summary>
        InspectUI_Cons_Pnt_SelMoreThanOneGeo,
        /// <summary>
        /// 所选择对象不满足求应选择两个点要素构造
        /// </summary>
        InspectUI_Cons_Pnt_SelTwoPnt,
        /// <summary>
        /// 所选择对象不满足求应选择两个直线要素构造
        /// </summary>
        InspectUI_Cons_Pnt_SelTwoLine,
        /// <summary>
        /// 所选择对象不满足求应选择一个直线要素和一个平面要素构造
        /// </summary>
        InspectUI_Cons_Pnt_SelOneLineAndPlane,
        /// <summary>
        /// 所选择对象不满足求应选择一个直线要素或一个平面要素构造
        /// </summary>
        InspectUI_Cons_Pnt_SelOneLineOrPlane,
        /// <summary>
        /// 所选择对象不满足求应选择一个点要素和一个几何量要素构造
        /// </summary>
        InspectUI_Cons_Pnt_SelPntAndSomeGeo,
        /// <summary>
        /// 所选择对象不满足求单点对称所要求的条件，应选择一个点要素
        /// </summary>
        InspectUI_Cons_Pnt_SelOnePnt,
        /// <summary>
        /// 所选择对象不满足求三面交点所要求的条件，应选择三个平面要素
        /// </summary>
        InspectUI_Cons_Pnt_SelThreePlane,
        /// <summary>
        /// 应是选择一个直线和一个圆柱体要素
        /// </summary>
        InspectUI_Cons_Pnt_SelCirAndLine,
        /// <summary>
        /// 点要素为空
        /// </summary>
        InspectUI_Cons_Pnt_TheoryNull,
        /// <summary>
        /// 重新显示点要素构造
        /// </summary>
        InspectUI_Cons_Pnt_ReShow,
        /// <summary>
        /// 经检查所选的节点数据，处于邻面或测量顺序发生错误情况无法构造合法空间等距线
        /// </summary>
        InspectUI_Cons_Line_CombineTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足公共拟合线构造所要求的条件
        /// </summary>
        InspectUI_Cons_Line_FitTiplInfo,
        /// <summary>
        /// 经检查所选的节点数据坐标，不满足对称构造的条件，所构造的对称中心为最末节点坐标
        /// </summary>
        InspectUI_Cons_Line_SymmetryTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足构造投影线所要求的条件
        /// </summary>
        InspectUI_Cons_Line_ProjectTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足构造切线所要求的条件
        /// </summary>
        InspectUI_Cons_Line_TangentTiplInfo,
        /// <summary>
        /// 经检查所选的节点数据坐标，不满足矢量偏离线构造的条件
        /// </summary>
        InspectUI_Cons_Line_VectorOffTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足构造空间面面交线所要求的条件
        /// </summary>
        InspectUI_Cons_Line_IntersectTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足构造垂线所要求的条件
        /// </summary>
        InspectUI_Cons_Line_PerpendicularTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足构造平行线所要求的条件
        /// </summary>
        InspectUI_Cons_Line_ParallelTiplInfo,
        /// <summary>
        /// 线要素重新更改计算完成
        /// </summary>
        InspectUI_Cons_Line_ReShowTiplInfo,
        /// <summary>
        /// 请选择一个或多个线要素
        /// </summary>
        InspectUI_Cons_Line_SelectSomeGeo,
        /// <summary>
        /// 系统只支持一个线要素构造
        /// </summary>
        InspectUI_Cons_Line_SelMoreThanOneGeo,
        /// <summary>
        /// 所选择对象不满足求对称线所要求的条件，应选择两个直线要素
        /// </summary>
        InspectUI_Cons_Line_SelTwoLine,
        /// <summary>
        /// 所选择对象不满足求应选择一个直线要素和一个平面要素构造
        /// </summary>
        InspectUI_Cons_Line_SelOneLineAndPlane,
        /// <summary>
        /// 所选择对象不满足求点圆心线所要求的条件
        /// </summary>
        InspectUI_Cons_Line_SelOnePntAndCir,
        /// <summary>
        /// 所选择对象不满足求应选择一个点要素和一个几何量要素构造
        /// </summary>
        InspectUI_Cons_Line_SelPntAndSomeGeo,
        /// <summary>
        /// 所选择对象不满足求应选择两平面构造线要素要求
        /// </summary>
        InspectUI_Cons_Line_SelTwoPlane,
        /// <summary>
        /// 所选择对象不满足求应选择一个平面和一个点要素构造
        /// </summary>
        InspectUI_Cons_Line_SelOnePntAndPlane,
        /// <summary>
        /// 应是选择一个直线和一个圆柱体要素
        /// </summary>
        InspectUI_Cons_Line_SelPntAndLine,
        /// <summary>
        /// 线要素为空
        /// </summary>
        InspectUI_Cons_Line_TheoryNull,
        /// <summary>
        /// 重新显示空间直线
        /// </summary>
        InspectUI_Cons_Line_ReShowLine,
        /// <summary>
        /// 经检查所选的节点数据，处于邻面或测量顺序发生错误情况无法构造合法空间等距线
        /// </summary>
        InspectUI_Cons_Cir_CombineTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足圆要素构造所要求的条件(拟合点数量大于二)
        /// </summary>
        InspectUI_Cons_Cir_FitTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足投影构造所要求的条件
        /// </summary>
        InspectUI_Cons_Cir_ProjectTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足圆截面构造所要求的条件
        /// </summary>
        InspectUI_Cons_Cir_CutRoundTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足圆面面交线和所限定量初值所要求的条件
        /// </summary>
        InspectUI_Cons_Cir_IntersectTiplInfo,
        /// <summary>
        /// 圆要素重新更改计算完成
        /// </summary>
        InspectUI_Cons_Cir_ReShowTiplInfo,
        /// <summary>
        /// 请选择一个或多个圆要素
        /// </summary>
        InspectUI_Cons_Cir_SelectSomeGeo,
        /// <summary>
        /// 系统只支持一个圆要素构造
        /// </summary>
        InspectUI_Cons_Cir_SelMoreThanOneGeo,
        /// <summary>
        /// 所选择对象不满足圆面面交线所要求的条件,应选择一个圆要素和一面要素构造
        /// </summary>
        InspectUI_Cons_Cir_SelCirAndPlane,
        /// <summary>
        /// 所选择对象至少选择两条线不满足构造要求
        /// </summary>
        InspectUI_Cons_Cir_SelSomeLine,
        /// <summary>
        /// 应选择一个线要素
        /// </summary>
        InspectUI_Cons_Cir_SelOnePlane,
        /// <summary>
        /// 圆要素为空
        /// </summary>
        InspectUI_Cons_Cir_TheoryNull,
        /// <summary>
        /// 重新显示空间圆
        /// </summary>
        InspectUI_Cons_Cir_ReShowCir,

        /// <summary>
        /// 经检查所选的节点数据，处于邻面或测量顺序发生错误情况无法构造合法空间等距线
        /// </summary>
        InspectUI_Cons_Arc_CombineTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足弧要素构造所要求的条件(拟合点数量大于二)
        /// </summary>
        InspectUI_Cons_Arc_FitTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足投影构造所要求的条件
        /// </summary>
        InspectUI_Cons_Arc_ProjectTiplInfo,
        /// <summary>
        /// 弧要素重新更改计算完成
        /// </summary>
        InspectUI_Cons_Arc_ReShowTiplInfo,
        /// <summary>
        /// 请选择一个或多个弧要素
        /// </summary>
        InspectUI_Cons_Arc_SelectSomeGeo,
        /// <summary>
        /// 系统只支持一个弧要素构造
        /// </summary>
        InspectUI_Cons_Arc_SelMoreThanOneGeo,
        /// <summary>
        /// 所选择对象不满足弧面面交线所要求的条件,应选择一个弧要素和一面要素构造
        /// </summary>
        InspectUI_Cons_Arc_SelArcAndPlane,
        /// <summary>
        /// In this Arc group the ReShow key comes before TheoryNull, while most other groups put
        /// TheoryNull first. Code that relies on relative positions must not assume one pattern
        /// across groups.
        /// </summary>
        InspectUI_Cons_Arc_ReShowArc,
        /// <summary>
        /// 弧要素为空
        /// </summary>
        InspectUI_Cons_Arc_TheoryNull,

        /// <summary>
        /// The Ell, Cyl, Cone, Ball, Torus, Slot and Rect groups repeat the same key pattern per
        /// shape. Each key is distinct, and only its position sets its value.
        /// </summary>
        InspectUI_Cons_Ell_CombineTiplInfo,
        /// <summary>
        /// Same implicit numbering; adding a shape group here shifts every Plane key and everything
        /// below.
        /// </summary>
        InspectUI_Cons_Ell_FitTiplInfo,
        InspectUI_Cons_Ell_ProjectTiplInfo,
        InspectUI_Cons_Ell_ReShowTiplInfo,
        InspectUI_Cons_Ell_SelectSomeGeo,
        InspectUI_Cons_Ell_SelMoreThanOneGeo,
        InspectUI_Cons_Ell_SelEllAndPlane,
        InspectUI_Cons_Ell_TheoryNull,
        InspectUI_Cons_Ell_ReShowEll,
        /// <summary>
        /// The Cyl group starts directly after the last Ell key with no gap in values.
        /// </summary>
        InspectUI_Cons_Cyl_CombineTiplInfo,
        InspectUI_Cons_Cyl_FitTiplInfo,
        InspectUI_Cons_Cyl_ReShowTiplInfo,
        InspectUI_Cons_Cyl_SelectSomeGeo,
        InspectUI_Cons_Cyl_SelMoreThanOneGeo,
        InspectUI_Cons_Cyl_TheoryNull,
        InspectUI_Cons_Cyl_ReShowCyl,
        /// <summary>
        /// The Cone group follows the Cyl group consecutively.
        /// </summary>
        InspectUI_Cons_Cone_CombineTiplInfo,
        InspectUI_Cons_Cone_FitTiplInfo,
        InspectUI_Cons_Cone_ReShowTiplInfo,
        InspectUI_Cons_Cone_SelectSomeGeo,
        InspectUI_Cons_Cone_SelMoreThanOneGeo,
        InspectUI_Cons_Cone_TheoryNull,
        InspectUI_Cons_Cone_ReShowCone,
        /// <summary>
        /// The Ball group follows the Cone group consecutively.
        /// </summary>
        InspectUI_Cons_Ball_CombineTiplInfo,
        InspectUI_Cons_Ball_FitTiplInfo,
        InspectUI_Cons_Ball_ReShowTiplInfo,
        InspectUI_Cons_Ball_SelectSomeGeo,
        InspectUI_Cons_Ball_SelMoreThanOneGeo,
        InspectUI_Cons_Ball_TheoryNull,
        InspectUI_Cons_Ball_ReShowBall,
        /// <summary>
        /// The Torus group carries two extra keys at its end, ThreeCirTiplInfo and ThreeCir, which
        /// the other shape groups lack.
        /// </summary>
        InspectUI_Cons_Torus_CombineTiplInfo,
        InspectUI_Cons_Torus_FitTiplInfo,
        InspectUI_Cons_Torus_ReShowTiplInfo,
        InspectUI_Cons_Torus_SelectSomeGeo,
        InspectUI_Cons_Torus_SelMoreThanOneGeo,
        InspectUI_Cons_Torus_TheoryNull,
        InspectUI_Cons_Torus_ReShowTorus,
        /// <summary>
        /// An extra Torus key; its position after ReShowTorus decides its value.
        /// </summary>
        InspectUI_Cons_Torus_ThreeCirTiplInfo,
        InspectUI_Cons_Torus_ThreeCir,
        /// <summary>
        /// The Slot group adds projection, two-arc and plane-selection keys after ReShowSlot.
        /// </summary>
        InspectUI_Cons_Slot_CombineTiplInfo,
        InspectUI_Cons_Slot_FitTiplInfo,
        InspectUI_Cons_Slot_ReShowTiplInfo,
        InspectUI_Cons_Slot_SelectSomeGeo,
        InspectUI_Cons_Slot_SelMoreThanOneGeo,
        InspectUI_Cons_Slot_TheoryNull,
        InspectUI_Cons_Slot_ReShowSlot,
        InspectUI_Cons_Slot_ProjectTiplInfo,
        InspectUI_Cons_Slot_TwoArcTiplInfo,
        InspectUI_Cons_Slot_SelSlotAndPlane,
        InspectUI_Cons_Slot_SelTwoSlot,
        /// <summary>
        /// The Rect group follows Slot. It reuses the SelSlotAndPlane suffix as its own separate
        /// member.
        /// </summary>
        InspectUI_Cons_Rect_CombineTiplInfo,
        InspectUI_Cons_Rect_FitTiplInfo,
        InspectUI_Cons_Rect_ReShowTiplInfo,
        InspectUI_Cons_Rect_SelectSomeGeo,
        InspectUI_Cons_Rect_SelMoreThanOneGeo,
        InspectUI_Cons_Rect_TheoryNull,
        InspectUI_Cons_Rect_ReShowRect,
        InspectUI_Cons_Rect_ProjectTiplInfo,
        InspectUI_Cons_Rect_SelSlotAndPlane,
        /// <summary>
        /// This key has no underscore before FourBor, unlike its neighbours. Any lookup built from
        /// the group prefix plus a suffix would not produce this name.
        /// </summary>
        InspectUI_Cons_RectFourBorTiplInfo,
        /// <summary>
        /// Last shape-group key before the documented Plane group continues the count.
        /// </summary>
        InspectUI_Cons_Rect_SelFourPlane,

        /// <summary>
        /// 经检查所选的节点数据，处于邻面或测量顺序发生错误情况无法构造合法空间等距线
        /// </summary>
        InspectUI_Cons_Plane_CombineTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足面要素构造所要求的条件(拟合点数量大于二)
        /// </summary>
        InspectUI_Cons_Plane_FitTiplInfo,
        /// <summary>
        /// 经检查所选的节点数据坐标，不满足对称构造的条件，所构造的对称中心为最末节点坐标
        /// </summary>
        InspectUI_Cons_Plane_SymmetryTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足构造垂平面所要求的条件
        /// </summary>
        InspectUI_Cons_Plane_PerpendicularTiplInfo,
        /// <summary>
        /// 经检查所选的节点类型和构造参数，不满足构造平行面所要求的条件
        /// </summary>
        InspectUI_Cons_Plane_ParallelTiplInfo,
        /// <summary>
        /// 线要素重新更改计算完成
        /// </summary>
        InspectUI_Cons_Plane_ReShowTiplInfo,
        /// <summary>
        /// 请选择一个或多个面要素
        /// </summary>
        InspectUI_Cons_Plane_SelectSomeGeo,
        /// <summary>
        /// 系统只支持一个面要素构造
        /// </summary>
        InspectUI_Cons_Plane_SelMoreThanOneGeo,
        /// <summary>
        /// 所选择对象不满足求对称面所要求的条件，应选择两个面要素
        /// </summary>
        InspectUI_Cons_Plane_SelTwoPlane,
        /// <summary>
        /// 所选择对象不满足求应选择一个直线要素和一个平面要素构造
        /// </summary>
        InspectUI_Cons_Plane_SelLineAndPlane,
        /// <summary>
        /// 所选择对象不满足求应选择一个点要素和一个平面要素构造
        /// </summary>
        InspectUI_Cons_Plane_SelPntAndPlane,
        /// <summary>
        /// 空间面要素为空
        /// </summary>
        InspectUI_Cons_Plane_TheoryNull,
        /// <summary>
        /// 重新显示空间面要素
        /// </summary>
        InspectUI_Cons_Plane_ReShowPlane,
        /// <summary>
        /// 选择前两个角节点标识为夹角的起始边
        /// </summary>
        InspectUI_Cons_Angle_Two,
        #endregion

        #region 自动流程

        /// <summary>
        /// 没有符合条件的要素,排序点生成失败
        /// </summary>
        InspectUI_AutoOrMan_CreateFailed,
        /// <summary>
        /// 点集较少优化测量路径计算失败
        /// </summary>
        InspectUI_AutoOrMan_ShowPathFailed,
        /// <summary>
        /// This key has no summary; its value sits between ShowPathFailed and SecPlaneErr.
        /// </summary>
        InspectUI_AutoOrMan_DiameterAndRadiusErr,
        /// <summary>
        /// 在未指定排序顺序的条件下,包裹点计算的单位矢量指向不能与辅助方向的单位矢量一致
        /// </summary>
        InspectUI_AutoOrMan_SecPlaneErr,
        /// <summary>
        /// 路径不可为空
        /// </summary>
        InspectUI_AutoOrMan_ManualPathEmpty,
        /// <summary>
        /// 方向向量和辅助向量必须垂直，请修改
        /// </summary>
        InspectUI_AutoOrMan_VectorAndAuxiliaryVectorErr,
        /// <summary>
        /// 投影面已指定，故不可在该方向上选点
        /// </summary>
        InspectUI_AutoOrMan_AuxPlaneErr,
        /// <summary>
        /// 投影面不可为空
        /// </summary>
        InspectUI_AutoOrMan_ProjectPlane,
        /// <summary>
        /// 载入数据中起始角或终止角要素丢失，请检查
        /// </summary>
        InspectUI_AutoOrMan_AngleErr,
        /// <summary>
        /// Undocumented key; its value is one above InspectUI_AutoOrMan_AngleErr.
        /// </summary>
        InspectUI_AutoOrMan_LSAxisErr,
        /// <summary>
        /// 检测模式为空，请检查
        /// </summary>
        InspectUI_AutoOrMan_DetectionErr,
        /// <summary>
        /// 手动点生成失败
        /// </summary>
        InspectUI_AutoOrMan_ManualPntErr,
        /// <summary>
        /// These three AutoOrMan keys have no summaries and continue the count after ManualPntErr.
        /// </summary>
        InspectUI_AutoOrMan_NameErr,
        /// <summary>
        /// Distinct member; the order fixes its value.
        /// </summary>
        InspectUI_AutoOrMan_LevelNumErr,
        /// <summary>
        /// The documented edge-point keys below take values starting one above this key.
        /// </summary>
        InspectUI_AutoOrMan_MeaPntNumErr,

        /// <summary>
        /// 机测模型边缘测量，测头半径或单臂测量时测杆半径至少大于0.5mm
        /// </summary>
        InspectUI_AutoOrMan_EdgePointModelErr,
        /// <summary>
        /// 壁厚补偿时测头半径或单臂测量时测杆半径至少大于0.5mm
        /// </summary>
        InspectUI_AutoOrMan_EdgePointThickCompErr,

        #endregion

        #region 工件文件操作

        /// <summary>
        /// 请先指定工程名称
        /// </summary>
        InspectUI_FileOper_ProName,
        /// <summary>
        /// 请先指定CAD工程文件路径
        /// </summary>
        InspectUI_FileOper_ProPath,
        /// <summary>
        /// 当前工程文件已经处于激活状态，是否覆盖工程数据信息
        /// </summary>
        InspectUI_FileOper_CoverFile,
        /// <summary>
        /// 请注意，该操作将覆盖本地原存储的CAD对象信息
        /// </summary>
        InspectUI_FileOper_CoverTip,

        #endregion

        #region CAD图形显示

        /// <summary>
        /// 应用成功
        /// </summary>
        InspectUI_CADSet_ApplySuccess,
        /// <summary>
        /// 此文件名在本次CAD工程列表中已存在!
        /// </summary>
        InspectUI_CADSet_AlreadyExist,
        /// <summary>
        /// 新增CAD工程成功
        /// </summary>
        InspectUI_CADSet_AddSuccess,
        /// <summary>
        /// 清除成功
        /// </summary>
        InspectUI_CADSet_ClearSuccess,
        /// <summary>
        /// CAD工程列表移除成功
        /// </summary>
        InspectUI_CADSet_DelSuccess,
        /// <summary>
        /// 请选中一个视图对象后进行对象参数修改!
        /// </summary>
        InspectUI_CADSet_SelView,
        /// <summary>
        /// 录制并保存成功
        /// </summary>
        InspectUI_CADSet_InputSuccess,
        /// <summary>
        /// 本地CAD工程文件保存成功
        /// </summary>
        InspectUI_CADSet_SaveSuccess,
        /// <summary>
        /// 当前CAD工程文件并不存在，本本次生成CAD对象列表为空(或模型文件已被删除，请检查)
        /// </summary>
        InspectUI_CADSet_GenFail,
        /// <summary>
        /// 是否确认清除列表工程
        /// </summary>
        InspectUI_CADSet_ConfirmClear,
        /// <summary>
        /// 此操作，将清除列表中所有工程
        /// </summary>
        InspectUI_CADSet_ClearTip,
        /// <summary>
        /// 是否确认删除当前工程
        /// </summary>
        InspectUI_CADSet_ConfirmDel,
        /// <summary>
        /// 该操作将进行删除操作，无法进行恢复，是否确认?
        /// </summary>
        InspectUI_CADSet_DelTip,
        /// <summary>
        /// CAD工程文件检查，发现本地定义的坐标未定义
        /// </summary>
        InspectUI_CADSet_ConfirmInput,
        /// <summary>
        /// 需要录制一段对象在镜头中移动过程中的全局动态，请移动相应对象，待移动过程在镜头中不涉及画面边界时，点击暂停进行保存
        /// </summary>
        InspectUI_CADSet_InputTip,
        /// <summary>
        /// 请指定视口
        /// </summary>
        InspectUI_CADSet_ViewFilt,
        /// <summary>
        /// 请选中视口图片
        /// </summary>
        InspectUI_CADSet_SelectViewFilt,
        /// <summary>
        /// 请保存后，再进行安全平面设置.
        /// </summary>
        InspectUI_CADSet_SaveViewFilt,
        /// <summary>
        /// 请选择面对象后进行安全平面设置	
        /// </summary>
        InspectUI_CADSet_SelSaftyPlane,
        /// <summary>
        /// 该参数已设定，是否覆盖?
        /// </summary>
        InspectUI_CADSet_CoverSaftyPlane,
        /// <summary>
        /// 重新进行安全平面设置操作，将清空辅助矢量参数、路径平面参数及类型，是否确认此次操作?
        /// </summary>
        InspectUI_CADSet_CoverTip,
        /// <summary>
        /// 设置操作
        /// </summary>
        InspectUI_CADSet_Set,
        /// <summary>
        /// 当前CAD工程文件保存失败
        /// </summary>
        InspectUI_CADSet_SaveFail,
        /// <summary>
        /// 视窗中三轴指示线长度大小:
        /// </summary>
        InspectUI_CADSet_LenSize,
        /// <summary>
        /// 视口中左上角指示图大小:
        /// </summary>
        InspectUI_CADSet_GraphSize,
        /// <summary>
        /// The CADSet keys without summaries continue after GraphSize and end this region.
        /// </summary>
        InspectUI_CADSet_FlagFont,
        /// <summary>
        /// Same implicit numbering rule as the keys above.
        /// </summary>
        InspectUI_CADSet_ColorPlaneAgain,
        /// <summary>
        /// Distinct from ColorPlaneAgain; each key is its own value.
        /// </summary>
        InspectUI_CADSet_HandleSetAgain,
        /// <summary>
        /// The value follows HandleSetAgain.
        /// </summary>
        InspectUI_CADSet_MoveDataError,
        /// <summary>
        /// The value follows MoveDataError.
        /// </summary>
        InspectUI_CADSet_JogboxParaError,
        /// <summary>
        /// This is the last key of the inspection UI region. The public module keys continue
        /// counting from here.
        /// </summary>
        InspectUI_CADSet_TouchParaError,
        #endregion

        #endregion

        #region 公共模块

        /// <summary>
        /// The public module keys share this one enum with the UI keys, so their integer values
        /// depend on every key declared above.
        /// </summary>
        publicModule_Envir_SelFilePath,
        publicModule_Envir_BorderOutLine,
        publicModule_Envir_CtrlTB_ProName,
        publicModule_Envir_CtrlTB_ProPath,
        publicModule_Envir_MinTextBox,
        publicModule_Envir_Item,
        publicModule_Envir_ActualValue,
        publicModule_Envir_TheoreValue,
        publicModule_Envir_Upper,
        publicModule_Envir_Evaluate,
        /// <summary>
        /// The User keys are mixed in among the Envir keys. The declared order, not the prefix,
        /// decides the values.
        /// </summary>
        publicModule_User_InputDifferentPassword,
        publicModule_User_UserFileException,
        publicModule_User_UsernameNotExist,
        publicModule_User_PasswordWrong,
        publicModule_User_UserExist,
        //页
        publicModule_Envir_Page,
        /// <summary>
        /// The value continues after publicModule_Envir_Page.
        /// </summary>
        publicModule_Envir_SetObject,
        publicModule_Envir_OtherNameNotNull,
        publicModule_Envir_SlotMinPoints,

        /// <summary>
        /// This key is separate from InspectUI_NameRepeat and PcsManager_Probe_NameRepeat despite
        /// the shared suffix.
        /// </summary>
        publicModule_Envir_NameRepeat,
        #endregion

        #region 模块调整相关界面Toop
        /// <summary>
        /// The config keys start a new prefix but keep counting from the public module keys.
        /// </summary>
        config_SelectFile,
        config_FileBuildSuccess,

        //PSC列表
        PcsManager_Pcs_GeoDataList,
        /// <summary>
        /// The Pcs keys are consecutive after PcsManager_Pcs_GeoDataList.
        /// </summary>
        PcsManager_Pcs_SelectEle,
        PcsManager_Pcs_PcsNotExist,
        PcsManager_Pcs_PcsCover,
        PcsManager_Pcs_SpaceAlign,
        PcsManager_Pcs_PlaneAlign,
        PcsManager_Pcs_GetMeaPointList,
        /// <summary>
        /// The FirstStep, SecondStep and ThirdStep keys are ordered consecutively. Code that adds
        /// an offset to FirstStep to reach later steps depends on this order.
        /// </summary>
        PcsManager_Pcs_FirstStep,
        PcsManager_Pcs_SecondStep,
        PcsManager_Pcs_ThirdStep,
        /// <summary>
        /// The Mea keys for point, line, circle, plane and cylinder are consecutive in this order.
        /// </summary>
        PcsManager_Pcs_MeaPnt,
        PcsManager_Pcs_MeaLine,
        PcsManager_Pcs_MeaCircle,
        PcsManager_Pcs_MeaPlane,
        PcsManager_Pcs_MeaCylinder,
        PcsManager_Pcs_LeastPnt,
        /// <summary>
        /// The Plane and Cyl combination keys follow in order; their names state the element
        /// combinations.
        /// </summary>
        PcsManager_Pcs_PlaneLinePnt,
        PcsManager_Pcs_PlaneLineCir,
        PcsManager_Pcs_PlaneCirCir,
        PcsManager_Pcs_PlaneLineLine,
        PcsManager_Pcs_CylLinePnt,
        /// <summary>
        /// Last Pcs key; the ShaLocTol keys continue counting from here.
        /// </summary>
        PcsManager_Pcs_CreatePcsEleLess,
        //MeaAndQuaProc
        PcsManager_ShaLocTol_BaseEle,
        /// <summary>
        /// Same implicit numbering within the ShaLocTol group.
        /// </summary>
        PcsManager_ShaLocTol_GeoData,
        PcsManager_ShaLocTol_NotFindGeoData,
        PcsManager_ShaLocTol_GeoDataType,
        PcsManager_ShaLocTol_SetBaseEle,
        PcsManager_ShaLocTol_DataErr,

        //测头
        PcsManager_Probe_ThreadSize,
        /// <summary>
        /// The Probe keys continue after PcsManager_Probe_ThreadSize. This is the end of the enum,
        /// so new keys appended after NotFoundProbeParts leave all existing values unchanged.
        /// </summary>
        PcsManager_Probe_NeedleLength,
        PcsManager_Probe_NeedleDiameter,
        PcsManager_Probe_NameRepeat,
        PcsManager_Probe_CoverTip,
        PcsManager_Probe_AssembleComplete,
        /// <summary>
        /// Last member of the enum. Appending after it is the only edit that keeps every existing
        /// integer value.
        /// </summary>
        PcsManager_Probe_NotFoundProbeParts,


        #endregion
    }

    #endregion

    #region 权限管理

    /// <summary>
    /// 权限等级
    /// </summary>
    public enum enumUserLevel
    {
        /// <summary>
        /// 普通用户
        /// </summary>
        NormalUser,
        /// <summary>
        /// 管理员
        /// </summary>
        Manager,
        /// <summary>
        /// 超级管理员
        /// </summary>
        SuperManger
    }

    #endregion

    #region 检测模型

    /// <summary>
    /// 检测模式类型
    /// </summary>
    public enum enumUseMode
    {
        /// <summary>
        /// 正常检测模式
        /// </summary>
        Nor,
        /// <summary>
        /// 实际检测模式
        /// </summary>
        Act,
        /// <summary>
        /// 正常&实际 
        /// </summary>
        Both
    }
    #endregion
}
