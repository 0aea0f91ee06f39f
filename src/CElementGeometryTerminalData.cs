/*
 * Stores four terminal points of a geometry element as CPnt objects and supports copying and
 * versioned serialization. It uses the same tag-then-values scheme as the other geometry data:
 * GetObjectData writes versionNum_201902 and then each point, and the protected constructor
 * replaces the points only when it reads that tag.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
	[Serializable]
	public class CElementGeometryTerminalData : ISerializable
	{
		private enum enumCElementGeometryTerminalData_Ver
		{
			versionNum_201902 = 201902
		}

		/// <summary>
		/// Each point starts as its own new CPnt, so copy can write into the target's points
		/// instead of assigning references.
		/// </summary>
		public CPnt cFirstTerminalPoint
		{
			get;
			set;
		} = new CPnt();


		public CPnt cSecondTerminalPoint
		{
			get;
			set;
		} = new CPnt();


		public CPnt cThirdTerminalPoint
		{
			get;
			set;
		} = new CPnt();


		public CPnt cFourthTerminalPoint
		{
			get;
			set;
		} = new CPnt();


		public CElementGeometryTerminalData()
		{
		}

		/// <summary>
		/// Builds a fresh instance and copies each source point into that instance's own CPnt
		/// through CopyTo, so the copy and the source never share point objects.
		/// </summary>
		public CElementGeometryTerminalData copy()
		{
			CElementGeometryTerminalData cElementGeometryTerminalData = new CElementGeometryTerminalData();
			cFirstTerminalPoint.CopyTo(cElementGeometryTerminalData.cFirstTerminalPoint);
			cSecondTerminalPoint.CopyTo(cElementGeometryTerminalData.cSecondTerminalPoint);
			cThirdTerminalPoint.CopyTo(cElementGeometryTerminalData.cThirdTerminalPoint);
			cFourthTerminalPoint.CopyTo(cElementGeometryTerminalData.cFourthTerminalPoint);
			return cElementGeometryTerminalData;
		}

		/// <summary>
		/// On a null or unrecognised tag the four CPnt objects from the initialisers are kept; on a
		/// match they are replaced by the deserialized instances.
		/// </summary>
		protected CElementGeometryTerminalData(SerializationInfo info, StreamingContext context)
		{
			object value = info.GetValue("enumCElementGeometryTerminalData_Ver", typeof(enumCElementGeometryTerminalData_Ver));
			if (value == null)
			{
				return;
			}
			if (value is enumCElementGeometryTerminalData_Ver eVer)
			{
				if (eVer == enumCElementGeometryTerminalData_Ver.versionNum_201902)
				{
					cFirstTerminalPoint = (CPnt)info.GetValue("cFirstTerminalPoint", typeof(CPnt));
					cSecondTerminalPoint = (CPnt)info.GetValue("cSecondTerminalPoint", typeof(CPnt));
					cThirdTerminalPoint = (CPnt)info.GetValue("cThirdTerminalPoint", typeof(CPnt));
					cFourthTerminalPoint = (CPnt)info.GetValue("cFourthTerminalPoint", typeof(CPnt));
				}
			}
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("enumCElementGeometryTerminalData_Ver", enumCElementGeometryTerminalData_Ver.versionNum_201902);
			info.AddValue("cFirstTerminalPoint", cFirstTerminalPoint);
			info.AddValue("cSecondTerminalPoint", cSecondTerminalPoint);
			info.AddValue("cThirdTerminalPoint", cThirdTerminalPoint);
			info.AddValue("cFourthTerminalPoint", cFourthTerminalPoint);
		}
	}
}
