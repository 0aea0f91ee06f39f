/*
 * Declares coordinate conversions for points (XYZ) and direction vectors (IJK), each in Cur and
 * Org forms. One overload of each updates the three ref values in place. The other reads separate
 * input values and writes the results to the ref outputs. nType defaults to 0.
 */
namespace Inspect_Model
{
	//坐标系数据转换接口
	public interface IDataTransFormPcs
	{
		void GetCurXYZ(ref double dx, ref double dy, ref double dz, int nType = 0);

		void GetCurXYZ(double dox, double doy, double doz, ref double dx, ref double dy, ref double dz, int nType = 0);

		void GetCurIJK(ref double di, ref double dj, ref double dk, int nType = 0);

		void GetCurIJK(double doi, double doj, double dok, ref double di, ref double dj, ref double dk, int nType = 0);

		void GetOrgXYZ(ref double dx, ref double dy, ref double dz, int nType = 0);

		void GetOrgXYZ(double dox, double doy, double doz, ref double dx, ref double dy, ref double dz, int nType = 0);

		void GetOrgIJK(ref double di, ref double dj, ref double dk, int nType = 0);

		void GetOrgIJK(double doi, double doj, double dok, ref double di, ref double dj, ref double dk, int nType = 0);
	}
}
