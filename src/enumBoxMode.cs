namespace Inspect_Model
{
	//枚举集合框模式
	public enum enumBoxMode
	{
		/// <summary>
		/// Each comment sits below the member it describes. Box_Default is 0.
		/// </summary>
		Box_Default,
		//默认模式
		Box_Quick,
		//快速模式
		Box_Loose,
		//宽松模式
		Box_Tight,
		//紧凑模式
		Box_Exact
		//精确模式
	}
}
