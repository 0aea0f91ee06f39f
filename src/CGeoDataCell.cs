/*
 * Describes one geometry feature as two parallel sets of values, a Nor set and an Act set. Each
 * set has a point, a direction, an auxiliary direction, a width, a length, an angle and four
 * terminal points, and the two sets share a type code, a name and an axis code. Each Set…Data
 * method fills one set, chosen by bIsNor, and stamps nType and nAxis with a fixed code for that
 * feature kind. CopyTo, Copy, CopyDataTo and copy_pcs move values between cells, and GetObjectData
 * with the protected constructor serializes the whole cell under tag versionNum_201902.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
	[Serializable]
	public class CGeoDataCell : ISerializable
	{
		/// <summary>
		/// GetObjectData writes this first, and the constructor loads fields only when it reads
		/// this exact value.
		/// </summary>
		public enum enumCGeoDataCell_Ver
		{
			versionNum_201902 = 201902
		}

		/// <summary>
		/// Stays at -1 until one of the Set…Data methods or a copy assigns a code.
		/// </summary>
		public int nType = -1;

		public int nAxis;

		public string sName = "";

		/// <summary>
		/// Every point and vector member starts as its own object, because the copy methods write
		/// into the target's existing instances through CopyTo rather than replacing them.
		/// </summary>
		public CPnt cActPnt
		{
			get;
			set;
		} = new CPnt(0.0, 0.0, 0.0);


		public CPnt cNorPnt
		{
			get;
			set;
		} = new CPnt(0.0, 0.0, 0.0);


		/// <summary>
		/// All four direction members, including the auxiliary ones, are constructed from
		/// components 0, 0, 1.
		/// </summary>
		public CVec cActVec
		{
			get;
			set;
		} = new CVec(0.0, 0.0, 1.0, true);


		public CVec cNorVec
		{
			get;
			set;
		} = new CVec(0.0, 0.0, 1.0, true);


		public double dActWidth
		{
			get;
			set;
		}

		public double dNorWidth
		{
			get;
			set;
		}

		public double dActLength
		{
			get;
			set;
		}

		public double dNorLength
		{
			get;
			set;
		}

		public double dActAngle
		{
			get;
			set;
		}

		public double dNorAngle
		{
			get;
			set;
		}

		public CVec cActAuxVec
		{
			get;
			set;
		} = new CVec(0.0, 0.0, 1.0, true);


		public CVec cNorAuxVec
		{
			get;
			set;
		} = new CVec(0.0, 0.0, 1.0, true);


		/// <summary>
		/// The term lists start empty here and only the public constructor fills each with four
		/// points. SetTermData and copy_pcs index 0 to 3, so they rely on that constructor or on a
		/// CopyTo from a cell that has the points.
		/// </summary>
		public List<CPnt> lActTerms
		{
			get;
			set;
		} = new List<CPnt>();


		public List<CPnt> lNorTerms
		{
			get;
			set;
		} = new List<CPnt>();


		/// <summary>
		/// Adds four separate zero points to each term list so indices 0 to 3 exist; the
		/// deserialization constructor skips this body.
		/// </summary>
		public CGeoDataCell()
		{
			lActTerms.Add(new CPnt(0.0, 0.0, 0.0));
			lActTerms.Add(new CPnt(0.0, 0.0, 0.0));
			lActTerms.Add(new CPnt(0.0, 0.0, 0.0));
			lActTerms.Add(new CPnt(0.0, 0.0, 0.0));
			lNorTerms.Add(new CPnt(0.0, 0.0, 0.0));
			lNorTerms.Add(new CPnt(0.0, 0.0, 0.0));
			lNorTerms.Add(new CPnt(0.0, 0.0, 0.0));
			lNorTerms.Add(new CPnt(0.0, 0.0, 0.0));
		}

		/// <summary>
		/// Full copy including type, name, axis and the auxiliary vectors cNorAuxVec and cActAuxVec.
		/// </summary>
		public virtual bool CopyTo(CGeoDataCell cData)
		{
			// Points and vectors are copied into cData's own instances. The term lists are cleared
			// and refilled with Copy() results, so cData's lists end with the same count as this
			// cell's.
			cData.nType = nType;
			cData.sName = sName;
			cData.nAxis = nAxis;
			cActPnt.CopyTo(cData.cActPnt);
			cNorPnt.CopyTo(cData.cNorPnt);
			cActVec.CopyTo(cData.cActVec);
			cNorVec.CopyTo(cData.cNorVec);
			cActAuxVec.CopyTo(cData.cActAuxVec);
			cNorAuxVec.CopyTo(cData.cNorAuxVec);
			cData.dNorWidth = dNorWidth;
			cData.dActWidth = dActWidth;
			cData.dNorLength = dNorLength;
			cData.dActLength = dActLength;
			cData.dNorAngle = dNorAngle;
			cData.dActAngle = dActAngle;
			cData.lActTerms.Clear();
			foreach (CPnt lActTerm in lActTerms)
			{
				cData.lActTerms.Add(lActTerm.Copy());
			}
			cData.lNorTerms.Clear();
			foreach (CPnt lNorTerm in lNorTerms)
			{
				cData.lNorTerms.Add(lNorTerm.Copy());
			}
			// Always returns true, since no step reports failure.
			return true;
		}

		/// <summary>
		/// The new cell first gets four placeholder terms from its constructor, and CopyTo then
		/// clears and replaces them.
		/// </summary>
		public CGeoDataCell Copy()
		{
			CGeoDataCell cGeoDataCell = new CGeoDataCell();
			CopyTo(cGeoDataCell);
			return cGeoDataCell;
		}

		/// <summary>
		/// Copies only geometry: unlike CopyTo it leaves cData's nType, sName, nAxis and both
		/// auxiliary vectors unchanged, and it always returns 0.
		/// </summary>
		public int CopyDataTo(CGeoDataCell cData)
		{
			cActPnt.CopyTo(cData.cActPnt);
			cNorPnt.CopyTo(cData.cNorPnt);
			cActVec.CopyTo(cData.cActVec);
			cNorVec.CopyTo(cData.cNorVec);
			cData.dNorWidth = dNorWidth;
			cData.dActWidth = dActWidth;
			cData.dNorLength = dNorLength;
			cData.dActLength = dActLength;
			cData.dNorAngle = dNorAngle;
			cData.dActAngle = dActAngle;
			cData.lActTerms.Clear();
			foreach (CPnt lActTerm in lActTerms)
			{
				cData.lActTerms.Add(lActTerm.Copy());
			}
			cData.lNorTerms.Clear();
			foreach (CPnt lNorTerm in lNorTerms)
			{
				cData.lNorTerms.Add(lNorTerm.Copy());
			}
			return 0;
		}

		/// <summary>
		/// Records nType 0 and nAxis 0 and touches only the point and direction of the chosen set.
		/// This is the only setter that does not fail on a bad direction: when IsValid is false it
		/// calls Init on the vector and stores that result.
		/// </summary>
		public bool SetPointData(string name, double dx, double dy, double dz, double di, double dj, double dk, bool bIsNor)
		{
			sName = name;
			nType = 0;
			nAxis = 0;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				cVec.Init();
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			return true;
		}

		/// <summary>
		/// Records nType 1 and nAxis 2. Name, type and axis are written before the vector check, so
		/// on a rejected vector they have already changed while the point and direction keep their
		/// old values. The error goes to CPubData.fpShowException and the method returns false.
		/// </summary>
		public bool SetLineData(string name, double dx, double dy, double dz, double di, double dj, double dk, bool bIsNor)
		{
			sName = name;
			nType = 1;
			nAxis = 2;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetLineData"));
				return false;
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			return true;
		}

		/// <summary>
		/// Records nType 2 and nAxis 0. The single diameter is stored as both width and length, and
		/// the auxiliary components are stored as given without a check. For example, dDiameter 8
		/// with bIsNor false gives dActWidth = dActLength = 8.
		/// </summary>
		public bool SetCircleTData(string name, double dx, double dy, double dz, double di, double dj, double dk, double dDiameter, double dAuxiliaryVectorI, double dAuxiliaryVectorJ, double dAuxiliaryVectorK, bool bIsNor)
		{
			sName = name;
			nType = 2;
			nAxis = 0;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetCircleTData"));
				return false;
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				dNorWidth = dDiameter;
				dNorLength = dDiameter;
				cNorAuxVec.I = dAuxiliaryVectorI;
				cNorAuxVec.J = dAuxiliaryVectorJ;
				cNorAuxVec.K = dAuxiliaryVectorK;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			dActWidth = dDiameter;
			dActLength = dDiameter;
			cActAuxVec.I = dAuxiliaryVectorI;
			cActAuxVec.J = dAuxiliaryVectorJ;
			cActAuxVec.K = dAuxiliaryVectorK;
			return true;
		}

		/// <summary>
		/// Records nType 5 and nAxis 1. dDiameter defaults to 10, so a call that omits it sets
		/// width and length to 10.
		/// </summary>
		public bool SetPlaneData(string name, double dx, double dy, double dz, double di, double dj, double dk, bool bIsNor, double dDiameter = 10.0)
		{
			sName = name;
			nType = 5;
			nAxis = 1;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetPlaneData"));
				return false;
			}
			// Normalize runs only after the validity check. This method and SetToursData are the
			// only setters that call it; the others store the direction as constructed from di,
			// dj, dk.
			cVec.Normalize();
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				dNorWidth = dDiameter;
				dNorLength = dDiameter;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			dActWidth = dDiameter;
			dActLength = dDiameter;
			return true;
		}

		/// <summary>
		/// Records nType 6 and nAxis 2 and stores the diameter as both width and length, like
		/// SetCircleTData but with no auxiliary vector.
		/// </summary>
		public bool SetCylinderData(string name, double dx, double dy, double dz, double di, double dj, double dk, double dDiameter, bool bIsNor)
		{
			sName = name;
			nType = 6;
			nAxis = 2;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetCylinderData"));
				return false;
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				dNorWidth = dDiameter;
				dNorLength = dDiameter;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			dActWidth = dDiameter;
			dActLength = dDiameter;
			return true;
		}

		/// <summary>
		/// Records nType 4. dLength and dWidth go separately to the length and width of the chosen
		/// set, and the auxiliary vector is stored unchecked.
		/// </summary>
		public bool SetEllipseData(string name, double dx, double dy, double dz, double di, double dj, double dk, double dAuxiliaryVectorI, double dAuxiliaryVectorJ, double dAuxiliaryVectorK, double dLength, double dWidth, bool bIsNor)
		{
			sName = name;
			nType = 4;
			nAxis = 0;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetEllipseData"));
				return false;
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				dNorWidth = dWidth;
				dNorLength = dLength;
				cNorAuxVec.I = dAuxiliaryVectorI;
				cNorAuxVec.J = dAuxiliaryVectorJ;
				cNorAuxVec.K = dAuxiliaryVectorK;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			dActWidth = dWidth;
			dActLength = dLength;
			cActAuxVec.I = dAuxiliaryVectorI;
			cActAuxVec.J = dAuxiliaryVectorJ;
			cActAuxVec.K = dAuxiliaryVectorK;
			return true;
		}

		/// <summary>
		/// Same steps as SetEllipseData, differing only in nType 11 and the method name passed in
		/// the error report.
		/// </summary>
		public bool SetRectData(string name, double dx, double dy, double dz, double di, double dj, double dk, double dAuxiliaryVectorI, double dAuxiliaryVectorJ, double dAuxiliaryVectorK, double dLength, double dWidth, bool bIsNor)
		{
			sName = name;
			nType = 11;
			nAxis = 0;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetRectData"));
				return false;
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				dNorWidth = dWidth;
				dNorLength = dLength;
				cNorAuxVec.I = dAuxiliaryVectorI;
				cNorAuxVec.J = dAuxiliaryVectorJ;
				cNorAuxVec.K = dAuxiliaryVectorK;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			dActWidth = dWidth;
			dActLength = dLength;
			cActAuxVec.I = dAuxiliaryVectorI;
			cActAuxVec.J = dAuxiliaryVectorJ;
			cActAuxVec.K = dAuxiliaryVectorK;
			return true;
		}

		/// <summary>
		/// Same steps as SetEllipseData with nType 10.
		/// </summary>
		public bool SetSlotData(string name, double dx, double dy, double dz, double di, double dj, double dk, double dAuxiliaryVectorI, double dAuxiliaryVectorJ, double dAuxiliaryVectorK, double dLength, double dWidth, bool bIsNor)
		{
			sName = name;
			nType = 10;
			nAxis = 0;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetSlotData"));
				return false;
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				dNorWidth = dWidth;
				dNorLength = dLength;
				cNorAuxVec.I = dAuxiliaryVectorI;
				cNorAuxVec.J = dAuxiliaryVectorJ;
				cNorAuxVec.K = dAuxiliaryVectorK;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			dActWidth = dWidth;
			dActLength = dLength;
			cActAuxVec.I = dAuxiliaryVectorI;
			cActAuxVec.J = dAuxiliaryVectorJ;
			cActAuxVec.K = dAuxiliaryVectorK;
			return true;
		}

		/// <summary>
		/// Records nType 8 and nAxis 2, with the major diameter going to length and the auxiliary
		/// diameter to width. For example, dAng 30, dMajorDiameter 20 and dAuxiliaryDiameter 12
		/// with bIsNor true give dNorAngle 30, dNorLength 20 and dNorWidth 12.
		/// </summary>
		public bool SetConeData(string name, double dx, double dy, double dz, double di, double dj, double dk, double dAng, double dMajorDiameter, double dAuxiliaryDiameter, bool bIsNor)
		{
			sName = name;
			nType = 8;
			nAxis = 2;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetConeData"));
				return false;
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				dNorAngle = dAng;
				dNorLength = dMajorDiameter;
				dNorWidth = dAuxiliaryDiameter;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			dActAngle = dAng;
			dActLength = dMajorDiameter;
			dActWidth = dAuxiliaryDiameter;
			return true;
		}

		/// <summary>
		/// Records nType 7 and takes no direction, so the chosen set's direction and auxiliary
		/// vectors keep their previous values. The diameter is stored as both length and width, and
		/// the method never returns false.
		/// </summary>
		public bool SetSphereData(string name, double dx, double dy, double dz, double dDiameter, bool bIsNor)
		{
			sName = name;
			nType = 7;
			nAxis = 0;
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				dNorLength = dDiameter;
				dNorWidth = dDiameter;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			dActLength = dDiameter;
			dActWidth = dDiameter;
			return true;
		}

		/// <summary>
		/// Records nType 9. The main direction is normalized after the check but the auxiliary
		/// vector is stored as given; the major diameter goes to length and the auxiliary diameter
		/// to width.
		/// </summary>
		public bool SetToursData(string name, double dx, double dy, double dz, double di, double dj, double dk, double dAuxiliaryVectorI, double dAuxiliaryVectorJ, double dAuxiliaryVectorK, double dMajorDiameter, double dAuxiliaryDiameter, bool bIsNor)
		{
			sName = name;
			nType = 9;
			nAxis = 0;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetToursData"));
				return false;
			}
			cVec.Normalize();
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				cNorAuxVec.I = dAuxiliaryVectorI;
				cNorAuxVec.J = dAuxiliaryVectorJ;
				cNorAuxVec.K = dAuxiliaryVectorK;
				dNorLength = dMajorDiameter;
				dNorWidth = dAuxiliaryDiameter;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			cActAuxVec.I = dAuxiliaryVectorI;
			cActAuxVec.J = dAuxiliaryVectorJ;
			cActAuxVec.K = dAuxiliaryVectorK;
			dActLength = dMajorDiameter;
			dActWidth = dAuxiliaryDiameter;
			return true;
		}

		/// <summary>
		/// Records nType 12 and, like SetPointData, stores only the point and direction, but it
		/// rejects an invalid vector instead of calling Init.
		/// </summary>
		public bool SetCurveData(string name, double dx, double dy, double dz, double di, double dj, double dk, bool bIsNor)
		{
			sName = name;
			nType = 12;
			nAxis = 0;
			CVec cVec = new CVec(di, dj, dk, true);
			if (!cVec.IsValid())
			{
				CPubData.fpShowException(new CExceptionBase(enumExcType.Error, "矢量错误!", "SetCurveData"));
				return false;
			}
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = cVec.I;
				cNorVec.J = cVec.J;
				cNorVec.K = cVec.K;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = cVec.I;
			cActVec.J = cVec.J;
			cActVec.K = cVec.K;
			return true;
		}

		/// <summary>
		/// Takes the type code from eType cast to int and writes di, dj, dk directly into the set's
		/// vector without building a CVec or checking it, so it always returns true.
		/// </summary>
		public bool SetFormData(string name, enumEleType eType, double dx, double dy, double dz, double di, double dj, double dk, bool bIsNor)
		{
			sName = name;
			nType = (int)eType;
			nAxis = 0;
			if (bIsNor)
			{
				cNorPnt.X = dx;
				cNorPnt.Y = dy;
				cNorPnt.Z = dz;
				cNorVec.I = di;
				cNorVec.J = dj;
				cNorVec.K = dk;
				return true;
			}
			cActPnt.X = dx;
			cActPnt.Y = dy;
			cActPnt.Z = dz;
			cActVec.I = di;
			cActVec.J = dj;
			cActVec.K = dk;
			return true;
		}

		/// <summary>
		/// Indices outside 0 to 3 are ignored with no report; for example, index 4 changes nothing.
		/// The bound is fixed at four whatever the list's actual length.
		/// </summary>
		public void SetTermData(int index, double dx, double dy, double dz, bool bIsNor)
		{
			if (index < 0 || index >= 4)
			{
				return;
			}
			if (bIsNor)
			{
				lNorTerms[index].X = dx;
				lNorTerms[index].Y = dy;
				lNorTerms[index].Z = dz;
			}
			else
			{
				lActTerms[index].X = dx;
				lActTerms[index].Y = dy;
				lActTerms[index].Z = dz;
			}
		}

		/// <summary>
		/// Scalars and all Nor values are copied plainly, while each Act point, vector and term
		/// goes through the CopyTo overload that also takes IPcs. The terms are written by index
		/// into the new cell's four constructor-made points, so this cell's lists need at least
		/// four entries.
		/// </summary>
		public CGeoDataCell copy_pcs(IDataTransFormPcs IPcs)
		{
			CGeoDataCell cGeoDataCell = new CGeoDataCell();
			cGeoDataCell.nType = nType;
			cGeoDataCell.sName = sName;
			cGeoDataCell.nAxis = nAxis;
			cGeoDataCell.dNorWidth = dNorWidth;
			cGeoDataCell.dActWidth = dActWidth;
			cGeoDataCell.dNorLength = dNorLength;
			cGeoDataCell.dActLength = dActLength;
			cGeoDataCell.dNorAngle = dNorAngle;
			cGeoDataCell.dActAngle = dActAngle;
			cNorPnt.CopyTo(cGeoDataCell.cNorPnt);
			cActPnt.CopyTo(IPcs, cGeoDataCell.cActPnt);
			cNorVec.CopyTo(cGeoDataCell.cNorVec);
			cActVec.CopyTo(IPcs, cGeoDataCell.cActVec);
			cNorAuxVec.CopyTo(cGeoDataCell.cNorAuxVec);
			cActAuxVec.CopyTo(IPcs, cGeoDataCell.cActAuxVec);
			lNorTerms[0].CopyTo(cGeoDataCell.lNorTerms[0]);
			lNorTerms[1].CopyTo(cGeoDataCell.lNorTerms[1]);
			lNorTerms[2].CopyTo(cGeoDataCell.lNorTerms[2]);
			lNorTerms[3].CopyTo(cGeoDataCell.lNorTerms[3]);
			lActTerms[0].CopyTo(IPcs, cGeoDataCell.lActTerms[0]);
			lActTerms[1].CopyTo(IPcs, cGeoDataCell.lActTerms[1]);
			lActTerms[2].CopyTo(IPcs, cGeoDataCell.lActTerms[2]);
			lActTerms[3].CopyTo(IPcs, cGeoDataCell.lActTerms[3]);
			return cGeoDataCell;
		}

		/// <summary>
		/// Initialisers still run, so on a null or unrecognised tag the cell keeps its default
		/// points and vectors, nType -1 and empty term lists, because the public constructor's
		/// placeholders are never added. On a match every member, including both term lists, is
		/// replaced by the deserialized object.
		/// </summary>
		protected CGeoDataCell(SerializationInfo info, StreamingContext context)
		{
			object value = info.GetValue("enumCGeoDataCell_Ver", typeof(enumCGeoDataCell_Ver));
			if (value == null)
			{
				return;
			}
			if (value is enumCGeoDataCell_Ver eVer)
			{
				if (eVer == enumCGeoDataCell_Ver.versionNum_201902)
				{
					nType = (int)info.GetValue("nType", typeof(int));
					sName = (string)info.GetValue("sName", typeof(string));
					nAxis = (int)info.GetValue("nAxis", typeof(int));
					cNorPnt = (CPnt)info.GetValue("cNorPnt", typeof(CPnt));
					cActPnt = (CPnt)info.GetValue("cActPnt", typeof(CPnt));
					cNorVec = (CVec)info.GetValue("cNorVec", typeof(CVec));
					cActVec = (CVec)info.GetValue("cActVec", typeof(CVec));
					cNorAuxVec = (CVec)info.GetValue("cNorAuxVec", typeof(CVec));
					cActAuxVec = (CVec)info.GetValue("cActAuxVec", typeof(CVec));
					dNorWidth = (double)info.GetValue("dNorWidth", typeof(double));
					dActWidth = (double)info.GetValue("dActWidth", typeof(double));
					dNorLength = (double)info.GetValue("dNorLength", typeof(double));
					dActLength = (double)info.GetValue("dActLength", typeof(double));
					dNorAngle = (double)info.GetValue("dNorAngle", typeof(double));
					dActAngle = (double)info.GetValue("dActAngle", typeof(double));
					lNorTerms = (List<CPnt>)info.GetValue("lNorTerms", typeof(List<CPnt>));
					lActTerms = (List<CPnt>)info.GetValue("lActTerms", typeof(List<CPnt>));
				}
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Each key here is read under the same name in the protected constructor; the term
			// lists are written whole, so their loaded length matches the saved length.
			info.AddValue("enumCGeoDataCell_Ver", enumCGeoDataCell_Ver.versionNum_201902);
			info.AddValue("nType", nType);
			info.AddValue("sName", sName);
			info.AddValue("nAxis", nAxis);
			info.AddValue("cNorPnt", cNorPnt);
			info.AddValue("cActPnt", cActPnt);
			info.AddValue("cNorVec", cNorVec);
			info.AddValue("cActVec", cActVec);
			info.AddValue("cNorAuxVec", cNorAuxVec);
			info.AddValue("cActAuxVec", cActAuxVec);
			info.AddValue("dNorWidth", dNorWidth);
			info.AddValue("dActWidth", dActWidth);
			info.AddValue("dNorLength", dNorLength);
			info.AddValue("dActLength", dActLength);
			info.AddValue("dNorAngle", dNorAngle);
			info.AddValue("dActAngle", dActAngle);
			info.AddValue("lNorTerms", lNorTerms);
			info.AddValue("lActTerms", lActTerms);
		}
	}
}
