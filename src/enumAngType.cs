namespace Inspect_Model
{
	/// <summary>
	///批注:枚举角度类型
	/// <para> 自动路径线—基础静态类型定义(200)</para>
	/// </summary>
	public enum enumAngType
	{
		//向量基准面角度
		Vector,
		//锐角（90度）
		Acute90,
		//钝角（90度）
		AcuteA90,
		//补角（180度）
		Supple180,
		//非补角（180度）
		SuppleA180,
		//周角（360度）
		Supple360
	}
}
