namespace Inspect_Model
{
	//CAD轴
	//枚举坐标轴
	public enum enumAXIS
	{
		/// <summary>
		/// eAXIS_X is 0, so fields of this type that are never set read as the X axis.
		/// </summary>
		eAXIS_X, // X轴
		eAXIS_Y, // Y轴
		eAXIS_Z, // Z轴
		eVEC
	};
}
