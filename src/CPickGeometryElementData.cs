/*
 * Extends CElementGeometryData with an inside flag defaulting to true, two start and end angle
 * pairs, a height, and an element type defaulting to enumEleType.Un.
 */
namespace Inspect_Model
{
	public class CPickGeometryElementData : CElementGeometryData
	{
		public bool bInner
		{
			get;
			set;
		} = true;


		public double dStartAngle
		{
			get;
			set;
		}

		public double dEndAngle
		{
			get;
			set;
		}

		public double dStartAngle2
		{
			get;
			set;
		}

		public double dEndAngle2
		{
			get;
			set;
		}

		public double dHeight
		{
			get;
			set;
		}

		public enumEleType eType
		{
			get;
			set;
		} = enumEleType.Un;


		public CPickGeometryElementData()
		{
		}
	}
}
