/*
 * Defines the environment data classes for each element kind, all derived from CEC_EnvDataBase.
 * Each constructor runs the base constructor, asks CPubData.cEleFactory for an element built from
 * two strings, stores it in cElementData and then points that element's cEcData at the inherited
 * cEC_Ele. Most CopyTo overrides only forward to the base copy. The edge point and PCS classes
 * also copy their own extra properties, which requires the target to be an instance of the same
 * class.
 */
using System;
using System.Collections.Generic;


namespace Inspect_Model
{
    public class CEC_EnvSlot : CEC_EnvDataBase
    {
        public CEC_EnvSlot() : base()
        {
            // The first argument is the element type name and the second the construct type; for
            // Slot these are the strings of enumEleType.Slot and enumEleContructType.ManualTouch.
            // The factory call must come before the cEcData assignment below, which writes into
            // the object it returns.
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Slot.ToString(), enumEleContructType.ManualTouch.ToString());
            // Links the created element to the inherited cEC_Ele; every constructor in this file
            // repeats this step right after creating its element.
            cElementData.cEcData = cEC_Ele;
        }

        /// <summary>
        /// Adds nothing to the base copy; it stays an override like those of the other element
        /// classes here.
        /// </summary>
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }

    }


    public class CEC_EnvCurve : CEC_EnvDataBase
    {
        public CEC_EnvCurve() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Curve.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvPlane : CEC_EnvDataBase
    {
        public CEC_EnvPlane() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Plane.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvCylinder : CEC_EnvDataBase
    {
        public CEC_EnvCylinder() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Cylinder.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvCone : CEC_EnvDataBase
    {
        public CEC_EnvCone() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Cone.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvSphere : CEC_EnvDataBase
    {
        public CEC_EnvSphere() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Sphere.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvTorus : CEC_EnvDataBase
    {
        public CEC_EnvTorus() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Torus.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvSurface : CEC_EnvDataBase
    {
        public CEC_EnvSurface() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Surface.ToString(), enumEleContructType.ManualTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvAngle : CEC_EnvDataBase
    {
        public CEC_EnvAngle() : base()
        {
            // Angle, distance, PCS and scan group elements are created with the Cons construct
            // type, while the shape classes above use ManualTouch and the edge point uses
            // AutoTouch.
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Angle.ToString(), enumEleContructType.Cons.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvDis : CEC_EnvDataBase
    {
        public CEC_EnvDis() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.Distance.ToString(), enumEleContructType.Cons.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvEdgePoint : CEC_EnvDataBase
    {
        /// <summary>
        /// Marker style and size for the edge point; ResetDef sets the same PieMark and 0.6 as
        /// these initializers, so a reset returns to the construction values.
        /// </summary>
        public enumPntShowType eShowType { get; set; } = enumPntShowType.PieMark;
        public double dShowSize { get; set; } = 0.6;

        public CEC_EnvEdgePoint() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.EdgePoint.ToString(), enumEleContructType.AutoTouch.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        /// <summary>
        /// Runs the base reset for the given element type first, then restores the two display
        /// settings declared only in this subclass.
        /// </summary>
        public override void ResetDef(enumEleType eleType)
        {
            base.ResetDef(eleType);
            eShowType = enumPntShowType.PieMark;
            dShowSize = 0.6;
        }


        /// <summary>
        /// Base fields are copied first. The cast assumes dataBase is a CEC_EnvEdgePoint, since as
        /// yields null for any other type and the property assignments would then throw
        /// NullReferenceException.
        /// </summary>
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
            (dataBase as CEC_EnvEdgePoint).eShowType = eShowType;
            (dataBase as CEC_EnvEdgePoint).dShowSize = dShowSize;
        }


    }

    public class CEC_EnvForm : CEC_EnvDataBase
    {
        public CEC_EnvForm(enumEleType eType) : base()
        {
            // Unlike the element classes above, the fixed category string "Form" goes first and
            // the passed element type second; GD and Output follow the same pattern with their own
            // category strings.
            cElementData = CPubData.cEleFactory.CreateElement("Form", eType.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvGD : CEC_EnvDataBase
    {
        public CEC_EnvGD(enumEleType eType) : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement("GD", eType.ToString());
            cElementData.cEcData = cEC_Ele;
        }
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_EnvPCS : CEC_EnvDataBase
    {
        /// <summary>
        /// Coordinate system name; CopyToPCS fills it from the element name and CopyTo carries it
        /// across.
        /// </summary>
        public string CoordName { get; set; } = "";

        public CEC_EnvPCS() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.PcsEle.ToString(), enumEleContructType.Cons.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        /// <summary>
        /// Takes the current element name from GetEleName, stores it in CoordName and writes it
        /// into the target system's sCoordName; the return value is false in every case.
        /// </summary>
        public bool CopyToPCS(CoordSystem.CCoordSystem pcs)
        {
            CoordName = GetEleName();
            pcs.cSysData.sCoordName = CoordName;
            return false;
        }

        /// <summary>
        /// As with the edge point, the target must be a CEC_EnvPCS for the cast to succeed.
        /// </summary>
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
            (dataBase as CEC_EnvPCS).CoordName = CoordName;

        }
    }
    public class CEC_EnvScanGroup : CEC_EnvDataBase
    {
        public CEC_EnvScanGroup() : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement(enumEleType.ScanGroup.ToString(), enumEleContructType.Cons.ToString());
            cElementData.cEcData = cEC_Ele;
        }
        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }

    public class CEC_Output : CEC_EnvDataBase
    {
        public CEC_Output(enumEleType eType) : base()
        {
            cElementData = CPubData.cEleFactory.CreateElement("Output", eType.ToString());
            cElementData.cEcData = cEC_Ele;
        }

        public override void CopyTo(CEC_EnvDataBase dataBase)
        {
            base.CopyTo(dataBase);
        }
    }
}
