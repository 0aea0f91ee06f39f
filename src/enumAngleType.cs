namespace Inspect_Model
{
	/// <summary>
	///批注:枚举角度类型
	/// <para> 自动路径线—基础静态类型定义(200)</para>
	/// </summary>
	public enum enumAngleType
	{
		//锐角
		AcuteAngle,
		//钝角
		ObtuseAngle,
		//补角
		SupplementAngle
	}
}
