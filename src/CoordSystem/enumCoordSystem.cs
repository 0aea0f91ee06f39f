namespace CoordSystem
{
    /// <summary>
    /// 坐标类型
    /// </summary>
    public enum enumCoordType
    {
        Rectangular = 0,//直角坐标
    }

    /// <summary>
    /// 投影方式（形位公差的投影平面）
    /// </summary>
    public enum enumProjection
    {
        None = 0,
    }

    /// <summary>
    /// 坐标轴。名称以ToString()写入指令，不可改名
    /// </summary>
    public enum enumAxis
    {
        Ex,//+X，找正目标轴
        Ey,//+Y
        Ez,//+Z
        XNeg,//-X
        YNeg,//-Y
        ZNeg,//-Z
        /// <summary>
        /// XPlus to ZMinus are rotations: alignment calls return -1 for them, and PlaneRotation
        /// returns -1 for the direction members.
        /// </summary>
        XPlus,//绕+X轴旋转
        XMinus,//绕-X轴旋转
        YPlus,
        YMinus,
        ZPlus,
        ZMinus,
    }
}
