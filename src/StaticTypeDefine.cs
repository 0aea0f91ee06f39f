/*
 * Declares three enums: direction-vector types, usage states for a following plane, and
 * following-vector modes (NU, vector mode or projection mode).
 */
using CoordSystem;
using System.Runtime.Serialization.Formatters.Binary;


namespace Inspect_Model
{
    //枚举方向值类型
    public enum enumStdVectorType
    {
        WSVec,
        CVec,
        MVec
    };

    //枚举跟随平面使用状态
    public enum enumAttachPlaneUsingState
    {
        NU,
        Selected,
        NeedMeasured
    };

    //枚举跟随矢量模式（添加）
    public enum enumAttachVectorMode
    {
        NU,//非使用
        VectorMode,//矢量模式
        ProjtionMode//投影模式
    };




}//namespace Inspect_Model
