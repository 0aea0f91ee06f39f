/*
 * Tests the part coordinate system manager: aligning to a plane normal, rotating to a line's
 * projection, fixed rotations, offsets by value or from a feature, and concatenating a matrix.
 * Each step is checked by the command it emits and by where a machine point lands in the current
 * system. Automatic axes, negative error codes, stored named systems and transforms of points,
 * vectors and feature cells are covered too. Plane builds an actual feature cell, Cur maps a
 * machine point through GetCurXYZ, and Near compares three values to nine places.
 */
using CodeData;
using CoordSystem;
using Inspect_Model;
using Xunit;

public class PcsTests
{
    static CGeoDataCell Plane(string sName, double x, double y, double z, double i, double j, double k)
    {
        CGeoDataCell cCell = new CGeoDataCell();
        cCell.SetPlaneData(sName, x, y, z, i, j, k, false);
        return cCell;
    }

    static double[] Cur(CPcs cPcs, double x, double y, double z)
    {
        double dx = 0, dy = 0, dz = 0;
        cPcs.GetCurXYZ(x, y, z, ref dx, ref dy, ref dz);
        return new[] { dx, dy, dz };
    }

    static void Near(double[] dExpect, double[] dActual)
    {
        for (int i = 0; i < 3; i++) Assert.Equal(dExpect[i], dActual[i], 9);
    }

    [Fact]
    public void AlignRotateOffsetConcatenate_GiveCommandsAndMoveTheActiveSystem()
    {
        CPcs cPcs = new CPcs();
        CPcsManageData cManage = cPcs.cPcsManageData;
        CCmdData cCmd = null;
        string sTip = "";

        // +Z of the part lies along machine +Y
        Assert.Equal(0, cManage.DefineSpaceAxis(enumPcsType.eAct, Plane("PLN1", 0, 0, 0, 0, 1, 0), enumAxis.Ez, ref cCmd, ref sTip));
        Assert.Equal("ALIGN-TO(\"PLN1\", \"Ez\")", cCmd.sCmd);
        Assert.Equal(eMsKey.KG_ALIGN_TO, cCmd.sKey);
        // Machine (1,5,0): its Y component 5 becomes part Z and X stays 1, giving (1,0,5).
        Near(new double[] { 1, 0, 5 }, Cur(cPcs, 1, 5, 0));

        // the projection of a line along machine +Z becomes the part's +X
        Assert.Equal(0, cManage.DefinePlaneAxis(enumPcsType.eAct, Plane("LIN1", 0, 0, 0, 0, 0.2, 1), enumAxis.Ex, ref cCmd, ref sTip));
        Assert.Equal("ROTATE-TO(\"LIN1\", \"Ex\")", cCmd.sCmd);
        // The line's 0.2 machine-Y component lies along part Z and drops out in the projection, so
        // machine Z becomes part X and (0,0,3) maps to (3,0,0).
        Near(new double[] { 3, 0, 0 }, Cur(cPcs, 0, 0, 3));

        cCmd = null;
        Assert.Equal(0, cManage.PlaneRotation(enumPcsType.eAct, enumAxis.ZMinus, 90, ref cCmd, ref sTip));
        Assert.Equal("ROTATION(\"Z\",-90.0000)", cCmd.sCmd);
        Assert.Equal(eMsKey.KG_ROTATION, cCmd.sKey);
        Near(new double[] { 0, 3, 0 }, Cur(cPcs, 0, 0, 3));

        Assert.Equal(0, cManage.Offset_ByValue(enumPcsType.eAct, 1, 2, 3, ref cCmd, ref sTip));
        Assert.Equal("OFFSET-VALUE(1.000, 2.000, 3.000)", cCmd.sCmd);
        // The origin moves to (1,2,3) of the current system, so (0,3,0) becomes (-1,1,-3).
        Near(new double[] { -1, 1, -3 }, Cur(cPcs, 0, 0, 3));

        Assert.Equal(0, cManage.Offset_ByGeo(enumPcsType.eAct, Plane("PT1", 0, 0, 3, 0, 0, 1), new[] { true, false, true }, ref cCmd, ref sTip));
        Assert.Equal("OFFSET(\"PT1\", \"X#Z\")", cCmd.sCmd);
        Assert.Equal(eMsKey.KG_OFFSET, cCmd.sKey);
        // PT1 sits at machine (0,0,3), the same point Cur maps, so with flags X and Z those
        // coordinates become 0 while Y keeps 1.
        Near(new double[] { 0, 1, 0 }, Cur(cPcs, 0, 0, 3));

        // Worked: the nine values turn current (0,1,0) into (-1,0,0), and the shift of 10 in X
        // gives (9,0,0). GetOrgXYZ maps (9,0,0) back to machine (0,0,3).
        Assert.Equal(0, cManage.Concatenate(new double[] { 0, -1, 0, 1, 0, 0, 0, 0, 1 }, new double[] { 10, 0, 0 }));
        Near(new double[] { 9, 0, 0 }, Cur(cPcs, 0, 0, 3));
        double dx = 0, dy = 0, dz = 0;
        cPcs.GetOrgXYZ(9, 0, 0, ref dx, ref dy, ref dz);
        Near(new double[] { 0, 0, 3 }, new[] { dx, dy, dz });
    }

    [Fact]
    public void Alignment_AutoAxesAndErrorCodes()
    {
        CPcsManageData cManage = new CPcsManageData();
        CCmdData cCmd = new CCmdData();
        string sTip = "";

        // auto: the axis nearest to (0.1, 0, -1) is -Z, which is turned onto it
        Assert.Equal(0, cManage.DefineSpaceAxis(enumPcsType.eAct, Plane("P", 0, 0, 0, 0.1, 0, -1), enumAxis.Ex, ref cCmd, ref sTip, true));
        Assert.Equal("ALIGN(\"P\")", cCmd.sCmd);
        // With auto set, the named axis Ex is ignored and the command has no axis. The
        // unnormalised vector keeps its length, √1.01, along -Z.
        Assert.Equal(eMsKey.KG_ALIGN, cCmd.sKey);
        double di = 0, dj = 0, dk = 0;
        cManage.cActPcs.Trans_IJK_To_Actuel(0.1, 0, -1, ref di, ref dj, ref dk);
        Assert.Equal(-System.Math.Sqrt(1.01), dk, 9);
        Assert.Equal(0, dj, 9);

        Assert.Equal(0, cManage.DefinePlaneAxis(enumPcsType.eAct, Plane("L", 0, 0, 0, 0, 1, 0), enumAxis.Ex, ref cCmd, ref sTip, true));
        Assert.Equal("ROTATE(\"L\")", cCmd.sCmd);
        cManage.cActPcs.Trans_IJK_To_Actuel(0, 1, 0, ref di, ref dj, ref dk);
        Assert.Equal(1, System.Math.Abs(di) + System.Math.Abs(dj), 9);
        Assert.True(System.Math.Abs(di) < 1e-9 || System.Math.Abs(dj) < 1e-9);

        CGeoDataCell cZero = new CGeoDataCell();
        cZero.cActVec = new CVec(0, 0, 0, false);
        // Error codes: -102 for a zero-vector feature, -1 when DefineSpaceAxis gets a rotation
        // axis such as XPlus, -2 when DefinePlaneAxis gets ZNeg, and -1 for a direction axis in
        // PlaneRotation, no offset flags or a matrix of eight values.
        Assert.Equal(-102, cManage.DefineSpaceAxis(enumPcsType.eAct, cZero, enumAxis.Ez, ref cCmd, ref sTip));
        Assert.Equal(-1, cManage.DefineSpaceAxis(enumPcsType.eAct, Plane("P", 0, 0, 0, 0, 0, 1), enumAxis.XPlus, ref cCmd, ref sTip));
        // a vector along the axis turned about has no direction in the plane
        cManage.Reset();
        Assert.Equal(-201, cManage.DefinePlaneAxis(enumPcsType.eAct, Plane("L", 0, 0, 0, 0, 0, 1), enumAxis.Ex, ref cCmd, ref sTip));
        Assert.Equal(-2, cManage.DefinePlaneAxis(enumPcsType.eAct, Plane("L", 0, 0, 0, 1, 0, 0), enumAxis.ZNeg, ref cCmd, ref sTip));
        Assert.Equal(-1, cManage.PlaneRotation(enumPcsType.eAct, enumAxis.Ex, 30, ref cCmd, ref sTip));
        Assert.Equal(-1, cManage.Offset_ByGeo(enumPcsType.eAct, Plane("P", 0, 0, 0, 0, 0, 1), new bool[3], ref cCmd, ref sTip));
        Assert.Equal(-1, cManage.Concatenate(new double[8], new double[3]));

        // the nominal system is turned by eNor and the measured one stays
        Assert.Equal(0, cManage.PlaneRotation(enumPcsType.eNor, enumAxis.XPlus, 90, ref cCmd, ref sTip));
        cManage.cNorPcs.Trans_IJK_To_Actuel(0, 1, 0, ref di, ref dj, ref dk);
        Assert.Equal(-1, dk, 9);
        cManage.cActPcs.Trans_IJK_To_Actuel(0, 1, 0, ref di, ref dj, ref dk);
        Assert.Equal(1, dj, 9);
    }

    [Fact]
    public void NamedSystems_SaveRenameLoadDeleteAndCopy()
    {
        CPcsManageData cManage = new CPcsManageData();
        CCmdData cCmd = null;
        string sTip = "";
        cManage.Offset_ByValue(enumPcsType.eAct, 5, 0, 0, ref cCmd, ref sTip);
        // Saving a name that already exists returns an empty string instead of a second command.
        Assert.Equal("SAVE-PCS(\"A1\")", cManage.SavePcs("A1", "A1", false));
        Assert.Equal("", cManage.SavePcs("A1", "A1", false));
        Assert.True(cManage.IsExist("A1"));
        Assert.True(cManage.IsExist("MCS"));
        Assert.False(cManage.IsExist("A1", enumPcsType.eNor));

        // renaming the active system overwrites the stored entry, which is a copy of its own
        Assert.Equal("SAVE-PCS(\"B1\")", cManage.SavePcs("B1", "A1", true));
        Assert.False(cManage.IsExist("A1"));
        cManage.cActPcs.cSysData.sCoordName = "X";
        Assert.Equal("B1", cManage.cActPcsList[0].cSysData.sCoordName);

        CPcsManageData cCopy = cManage.Copy();
        Assert.True(cManage.LoadPcs("MCS"));
        double dx = 0, dy = 0, dz = 0;
        cManage.cActPcs.Trans_XYZ_To_Actuel(5, 0, 0, ref dx, ref dy, ref dz);
        // Loading MCS gives the machine system, so 5 stays 5. Loading B1 restores the saved offset
        // of 5, so 5 becomes 0.
        Assert.Equal(5, dx, 9);
        Assert.True(cManage.LoadPcs("B1"));
        cManage.cActPcs.Trans_XYZ_To_Actuel(5, 0, 0, ref dx, ref dy, ref dz);
        Assert.Equal(0, dx, 9);
        Assert.False(cManage.LoadPcs("none"));

        Assert.False(cManage.DeletePcs("MCS"));
        Assert.True(cManage.DeletePcs("B1"));
        Assert.False(cManage.IsExist("B1"));
        Assert.True(cCopy.IsExist("B1"));
        cCopy.Reset();
        Assert.Equal(0, cCopy.cActPcsList.Count);
    }

    [Fact]
    public void PointsAndVectors_TransformBetweenMachineAndCurrent()
    {
        CWorkSpaceData cWork = new CWorkSpaceData();
        CPcs cPcs = new CPcs() { cPcsManageData = cWork.cPcsManageData };
        CCmdData cCmd = null;
        string sTip = "";
        // Worked: machine (0,2,0) turns into (2,0,0), and the X offset of 1 gives (1,0,0). Machine
        // X becomes -Y, and vectors ignore the offset.
        cWork.cPcsManageData.PlaneRotation(enumPcsType.eAct, enumAxis.ZPlus, 90, ref cCmd, ref sTip);
        cWork.cPcsManageData.Offset_ByValue(enumPcsType.eAct, 1, 0, 0, ref cCmd, ref sTip);

        CPnt cPnt = new CPnt();
        new CPnt(0, 2, 0).CopyTo(cPcs, cPnt);
        Near(new double[] { 1, 0, 0 }, new[] { cPnt.X, cPnt.Y, cPnt.Z });
        CPnt cBack = cPnt.Copy(cPcs, false);
        Near(new double[] { 0, 2, 0 }, new[] { cBack.X, cBack.Y, cBack.Z });

        CVec cVec = new CVec(1, 0, 0).Copy(cPcs);
        Near(new double[] { 0, -1, 0 }, new[] { cVec.I, cVec.J, cVec.K });

        CMeaPoint cMea = new CMeaPoint() { X = 0, Y = 2, Z = 5, I = 0, J = 1, K = 0 };
        CMeaPoint cCur = cMea.CopyToCur(cPcs);
        Near(new double[] { 1, 0, 5, 1, 0, 0 }, new[] { cCur.X, cCur.Y, cCur.Z, cCur.I, cCur.J, cCur.K });
        CMeaPoint cMcs = cCur.CopyToMcs(cPcs);
        Near(new double[] { 0, 2, 5 }, new[] { cMcs.X, cMcs.Y, cMcs.Z });

        CGeoDataCell cCell = Plane("PLN", 0, 2, 0, 1, 0, 0);
        // The second call, with true, sets nominal data. copy_pcs transforms the actual point and
        // vector but leaves the nominal X at 7.
        cCell.SetPlaneData("PLN", 7, 7, 7, 0, 0, 1, true);
        CGeoDataCell cCurCell = cCell.copy_pcs(cPcs);
        Near(new double[] { 1, 0, 0 }, new[] { cCurCell.cActPnt.X, cCurCell.cActPnt.Y, cCurCell.cActPnt.Z });
        Near(new double[] { 0, -1, 0 }, new[] { cCurCell.cActVec.I, cCurCell.cActVec.J, cCurCell.cActVec.K });
        Assert.Equal(7, cCurCell.cNorPnt.X);
    }
}
