namespace Inspect_Model
{
	/// <summary>
	/// 批注:
	/// <para>自动路径线—工件坐标系(425)</para>
	/// </summary>
	/// 枚举角度模式：弧度、°°.°°°°、°°°''''
	public enum enumAngleMode
	{
		/// <summary>
		/// Radian is 0, so fields of this type that are never set read as radians.
		/// </summary>
		Radian,
		DegreeDec,
		DegreeSex
	}
}
