namespace Inspect_Model
{
	/// <summary>
	/// 批注:设备坐标系类型初始化
	/// <para>自动化路径线—CAD数据管理(100)</para>
	/// <para>Automated path line - CAD data management(100)</para>
	/// </summary>
	//枚举创建坐标系应用类型
	public enum enumApplyType   //创建坐标系类型
	{
		/// <summary>
		/// Single is 0, so fields of this type that are never set read as Single.
		/// </summary>
		Single,  //单次有效且能被所有同类型使用
		SameType, //只能被后继编程使用
		LaterSameType, //只能被后继，且是同类型编程使用；
		All //单次有效且能被所有同类型编程使用
	};
}
