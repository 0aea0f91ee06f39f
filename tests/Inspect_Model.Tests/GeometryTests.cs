/*
 * Checks geometry primitives: normalising CVec and its direction tests, moving and copying CPnt,
 * CGeoDataCell shape setters with copies and vector checks, support planes taken from a plane
 * element in the current system, and measured point lists copied, converted between units and
 * moved between the machine and current systems.
 */
using CodeData;
using CoordSystem;
using Inspect_Model;
using Xunit;

public class GeometryTests
{
    [Fact]
    public void Vectors_DirectionRules()
    {
        // The constructor normalises by default, so (3,0,4) becomes (0.6,0,0.8). Passing false
        // keeps the raw components.
        CVec cVec = new CVec(3, 0, 4);
        Assert.Equal(0.6, cVec.I, 12);
        Assert.True(cVec.IsParallel(new CVec(6, 0, 8, false)));
        // IsParallel needs the same sense, so the opposite vector fails. IsReVec accepts a roughly
        // opposite one such as (-0.1,0,-1).
        Assert.False(cVec.IsParallel(new CVec(-3, 0, -4)));
        Assert.True(cVec.IsReVec(new CVec(-0.1, 0, -1)));
        Assert.False(cVec.IsReVec(new CVec(4, 0, -3)));
        Assert.True(cVec.IsPerpendicular(new CVec(4, 0, -3)));
        Assert.False(cVec.IsPerpendicular(new CVec(1, 0, 0)));
        Assert.False(new CVec(0, 0, 0, false).IsParallel(new CVec(0, 0, 0, false)));

        cVec.ReVec();
        Assert.Equal(-0.8, cVec.K, 12);
        // MajAxis picks the largest component: K is -0.8 after ReVec, giving Z, and a tie between
        // X and Y gives X. With false it returns a plane, ZX for (0,-2,1).
        Assert.Equal(enumDIR.Z_Axis, cVec.MajAxis());
        Assert.Equal(enumDIR.X_Axis, new CVec(1, 1, 0).MajAxis());
        Assert.Equal(enumDIR.ZX_Plane, new CVec(0, -2, 1).MajAxis(false));

        CPnt cPnt = new CPnt(1, 2, 3);
        cPnt.ExtendPoint(new CVec(0, 0, 2, false), 1.5);
        Assert.Equal(6, cPnt.Z);
        CPnt cCopy = cPnt.Copy();
        cCopy.X = 9;
        Assert.Equal(1, cPnt.X);
    }

    [Fact]
    public void FeatureCells_SetCopyAndSupportPlane()
    {
        CGeoDataCell cCell = new CGeoDataCell();
        Assert.True(cCell.SetCircleTData("CIR1", 1, 2, 3, 0, 0, 2, 10, 1, 0, 0, false));
        Assert.True(cCell.SetCircleTData("CIR1", 1, 2, 0, 0, 0, 1, 9.9, 1, 0, 0, true));
        // The second call, with true, fills the nominal side of the same cell: the actual length
        // 10 stays and dNorWidth becomes 9.9.
        Assert.Equal(2, cCell.nType);
        Assert.Equal(1, cCell.cActVec.K, 12);
        Assert.Equal(10, cCell.dActLength);
        Assert.Equal(9.9, cCell.dNorWidth);
        cCell.SetTermData(3, 4, 5, 6, false);
        cCell.SetTermData(4, 7, 7, 7, false);

        CGeoDataCell cCopy = cCell.Copy();
        Assert.Equal("CIR1", cCopy.sName);
        Assert.Equal(3, cCopy.cActPnt.Z);
        Assert.Equal(6, cCopy.lActTerms[3].Z);
        Assert.Equal(4, cCopy.lActTerms.Count);
        Assert.Equal(1, cCopy.cActAuxVec.I);
        Assert.Equal(1, cCopy.cNorAuxVec.I);
        cCopy.cActPnt.X = 100;
        Assert.Equal(1, cCell.cActPnt.X);

        CGeoDataCell cTarget = new CGeoDataCell();
        cTarget.SetSphereData("SPH", 0, 0, 0, 20, false);
        cCell.CopyDataTo(cTarget);
        Assert.Equal("SPH", cTarget.sName);
        Assert.Equal(10, cTarget.dActWidth);

        // a point with no direction keeps the default one; other shapes refuse it
        Assert.True(cCell.SetPointData("P", 1, 1, 1, 0, 0, 0, false));
        Assert.Equal(1, cCell.cActVec.I);
        string sError = null;
        CPubData.fpShowException = e => sError = e.sExcInfo;
        Assert.False(cCell.SetLineData("L", 0, 0, 0, 0, 0, 0, false));
        Assert.Equal("矢量错误!", sError);
        CPubData.fpShowException = null;
    }

    [Fact]
    public void SupportPlane_FromAPlaneElementInTheCurrentSystem()
    {
        TestEnv.Start();
        CPcs cPcs = new CPcs();
        CCmdData cCmd = null;
        string sTip = "";
        cPcs.cPcsManageData.Offset_ByValue(enumPcsType.eAct, 0, 0, 10, ref cCmd, ref sTip);

        CElement cPlane = CPubData.cEleFactory.CreateElement(enumEleType.Plane.ToString(), enumEleContructType.ManualTouch.ToString());
        CNormalGeometory cGeo = cPlane.cData.NormGeo();
        cGeo.SetMeaXYZIJK(new CPnt(1, 2, 3), new CVec(0, 0, 1), false);
        cGeo.SetNorXYZ(1, 2, -7);
        cGeo.SetNorIJK(0, 0, 1);

        CAttachPlaneData cAttach = new CAttachPlaneData() { sPlaneName = "PLN1" };
        cAttach.SetDataByGeo(cPcs, cGeo);
        // The system is offset 10 in Z, so the measured Z of 3 becomes 3 - 10 = -7. The nominal -7
        // is expected there as well.
        Assert.Equal(-7, cAttach.cActPnt.Z, 12);
        Assert.Equal(-7, cAttach.cNorPnt.Z, 12);
        Assert.Equal(1, cAttach.cActVec.K, 12);

        Assert.Equal("", cAttach.GetManualAuxCmd());
        cAttach.eMode = enumAttachVectorMode.ProjtionMode;
        Assert.Equal("STR-CMD(\"PRJ-PLANE\",\"PLN1\")", cAttach.GetManualAuxCmd());
        cAttach.eMode = enumAttachVectorMode.VectorMode;
        Assert.Equal("STR-CMD(\"VEC-PLANE\",\"PLN1\")", cAttach.GetAutoAuxCmd());
    }

    [Fact]
    public void MeasuredPointLists_CopyExchangeAndTransform()
    {
        CMeaPointList cList = new CMeaPointList();
        CMeaPoint cPnt = new CMeaPoint(enumMeaPntType.Theory, 25.4, 0, 0, 1, 0, 0, 2.54);
        cPnt[0] = 50.8;
        cList.Add(cPnt);

        CMeaPointList cCopy = cList.Copy();
        cCopy[0].X = 1;
        Assert.Equal(25.4, cList[0].X);
        Assert.Equal(50.8, cCopy[0][0]);

        CMeaPointList cTarget = new CMeaPointList();
        cList.CopyTo(cTarget);
        cList.CopyTo(cTarget);
        Assert.Equal(1, cTarget.Count);

        CMeaPoint cInch = cList.Exchange(enumUnit.mm, enumUnit.inch)[0];
        Assert.Equal(1, cInch.X, 12);
        Assert.Equal(0.1, cInch.dRadius, 12);
        Assert.Equal(2, cInch[0], 12);
        Assert.Equal(1, cInch.I);

        CPcs cPcs = new CPcs();
        CCmdData cCmd = null;
        string sTip = "";
        cPcs.cPcsManageData.Offset_ByValue(enumPcsType.eAct, 5, 0, 0, ref cCmd, ref sTip);
        // With an X offset of 5, the current X is 25.4 - 5 = 20.4, and CopyToMcs goes the other
        // way, 25.4 + 5 = 30.4. An index past the end gives null.
        Assert.Equal(20.4, cList.GetCur(0, cPcs).X, 9);
        Assert.Equal(30.4, cList.CopyToMcs(cPcs)[0].X, 9);
        Assert.Null(cList.GetCur(3, cPcs));
    }
}
