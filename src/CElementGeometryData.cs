/*
 * Holds one geometry element's numeric description as plain doubles: a position X, Y, Z, a
 * direction I, J, K, two diameters, a width, a length, an angle and an auxiliary direction. It can
 * copy itself and supports versioned binary serialization. GetObjectData writes a version tag and
 * then each value under its property name. The protected constructor reads the values back only
 * when the tag equals versionNum_201902, so the key strings in the two methods must stay
 * identical.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
	[Serializable]
	public class CElementGeometryData : ISerializable
	{
		/// <summary>
		/// GetObjectData writes this tag first, and a reader that finds any other tag loads no
		/// values.
		/// </summary>
		private enum enumCElementGeometryData_Ver
		{
			versionNum_201902 = 201902
		}

		public double X
		{
			get;
			set;
		}

		public double Y
		{
			get;
			set;
		}

		public double Z
		{
			get;
			set;
		}

		public double I
		{
			get;
			set;
		} = 1.0;


		public double J
		{
			get;
			set;
		}

		public double K
		{
			get;
			set;
		}

		public double dMajorDiameter
		{
			get;
			set;
		}

		public double dAuxiliaryDiameter
		{
			get;
			set;
		}

		public double dWidth
		{
			get;
			set;
		}

		public double dLength
		{
			get;
			set;
		}

		public double dAngle
		{
			get;
			set;
		}

		public double dAuxiliaryVectorI
		{
			get;
			set;
		} = 1.0;


		public double dAuxiliaryVectorJ
		{
			get;
			set;
		}

		public double dAuxiliaryVectorK
		{
			get;
			set;
		}

		public CElementGeometryData()
		{
		}

		/// <summary>
		/// Returns a new instance with all fourteen values copied; every member is a double, so the
		/// result shares nothing with the source.
		/// </summary>
		public CElementGeometryData copy()
		{
			return new CElementGeometryData
			{
				X = X,
				Y = Y,
				Z = Z,
				I = I,
				J = J,
				K = K,
				dMajorDiameter = dMajorDiameter,
				dAuxiliaryDiameter = dAuxiliaryDiameter,
				dWidth = dWidth,
				dLength = dLength,
				dAngle = dAngle,
				dAuxiliaryVectorI = dAuxiliaryVectorI,
				dAuxiliaryVectorJ = dAuxiliaryVectorJ,
				dAuxiliaryVectorK = dAuxiliaryVectorK
			};
		}

		protected CElementGeometryData(SerializationInfo info, StreamingContext context)
		{
			object value = info.GetValue("enumCElementGeometryData_Ver", typeof(enumCElementGeometryData_Ver));
			if (value == null)
			{
				return;
			}
			if (value is enumCElementGeometryData_Ver eVer)
			{
				if (eVer == enumCElementGeometryData_Ver.versionNum_201902)
				{
					X = (double)info.GetValue("X", typeof(double));
					Y = (double)info.GetValue("Y", typeof(double));
					Z = (double)info.GetValue("Z", typeof(double));
					I = (double)info.GetValue("I", typeof(double));
					J = (double)info.GetValue("J", typeof(double));
					K = (double)info.GetValue("K", typeof(double));
					dMajorDiameter = (double)info.GetValue("dMajorDiameter", typeof(double));
					dAuxiliaryDiameter = (double)info.GetValue("dAuxiliaryDiameter", typeof(double));
					dWidth = (double)info.GetValue("dWidth", typeof(double));
					dLength = (double)info.GetValue("dLength", typeof(double));
					dAngle = (double)info.GetValue("dAngle", typeof(double));
					dAuxiliaryVectorI = (double)info.GetValue("dAuxiliaryVectorI", typeof(double));
					dAuxiliaryVectorJ = (double)info.GetValue("dAuxiliaryVectorJ", typeof(double));
					dAuxiliaryVectorK = (double)info.GetValue("dAuxiliaryVectorK", typeof(double));
				}
			}
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each key written here has a matching read inside the constructor's version branch; a
			// key written here but never read there is ignored on load.
			info.AddValue("enumCElementGeometryData_Ver", enumCElementGeometryData_Ver.versionNum_201902);
			info.AddValue("X", X);
			info.AddValue("Y", Y);
			info.AddValue("Z", Z);
			info.AddValue("I", I);
			info.AddValue("J", J);
			info.AddValue("K", K);
			info.AddValue("dMajorDiameter", dMajorDiameter);
			info.AddValue("dAuxiliaryDiameter", dAuxiliaryDiameter);
			info.AddValue("dWidth", dWidth);
			info.AddValue("dLength", dLength);
			info.AddValue("dAngle", dAngle);
			info.AddValue("dAuxiliaryVectorI", dAuxiliaryVectorI);
			info.AddValue("dAuxiliaryVectorJ", dAuxiliaryVectorJ);
			info.AddValue("dAuxiliaryVectorK", dAuxiliaryVectorK);
		}
	}
}
