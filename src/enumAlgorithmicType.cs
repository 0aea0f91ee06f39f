namespace Inspect_Model
{
	//枚举算法类型
	public enum enumAlgorithmicType
	{
		/// <summary>
		/// Each comment sits below the member it describes. DEFAULT is 0.
		/// </summary>
		DEFAULT,
		//默认
		LSTSQR,
		//最小二乘
		MAXINS,
		//最大内切
		MINCIR,
		//最小外接
		MININT,
		//最小区域
		FIXRAD,
		//最小区域固定半径
		TOPPLN,
		//最小区域最高平面
		LOWPLN,
		//最小区域最低平面
		BOWHCHORDL
		//弓高轴
	}
}
