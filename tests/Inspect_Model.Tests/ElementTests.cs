/*
 * Tests the measured-element model: tolerance grading in CTolData and CItemTol, how element data
 * sums up item deviations and output flags, elements made by the factory in CPubData and how they
 * are copied, output and round-tripped, templates that name and count new elements, and
 * construction and CCreateGDT creation data. Tests that use the factory call TestEnv.Start first.
 * Create passes the two enum names as the strings the factory takes.
 */
using System.Collections.Generic;
using CodeData;
using CoordSystem;
using Inspect_Model;
using Xunit;

public class ElementTests
{
    static CElement Create(enumEleType eType, enumEleContructType eContruct)
    {
        return CPubData.cEleFactory.CreateElement(eType.ToString(), eContruct.ToString());
    }

    [Fact]
    public void Tolerances_GradeInsideAboveAndBelowTheBand()
    {
        CTolData cTol = new CTolData() { dUp = 0.1, dDn = -0.1 };
        cTol.dDev = 0.15;
        // dDev 0.15 is above dUp 0.1, so Evaluate returns 1 and the degree is set one past the
        // in-band scale, nEvaDegree / 2 + 1. The same distance below dDn gives the negated values.
        Assert.Equal(1, cTol.Evaluate());
        Assert.Equal(CPubData.nEvaDegree / 2 + 1, cTol.nDevDegree);
        cTol.dDev = -0.15;
        Assert.Equal(-1, cTol.Evaluate());
        Assert.Equal(-(CPubData.nEvaDegree / 2 + 1), cTol.nDevDegree);
        cTol.dDev = 0.1 + 1e-9;
        Assert.Equal(0, cTol.Evaluate());
        cTol.dDev = 0;
        cTol.Evaluate();
        Assert.Equal(0, cTol.nDevDegree);
        // nine steps of 0.2/9: 0.05 lies in the third from the centre
        cTol.dDev = 0.05;
        cTol.Evaluate();
        // Worked: each step is 0.2 / 9, about 0.0222. The value 0.05 is 2.25 steps out and counts
        // as 3, while -0.01 is 0.45 steps below and counts as -1, so a non-zero deviation takes at
        // least one step in its direction.
        Assert.Equal(3, cTol.nDevDegree);
        cTol.dDev = -0.01;
        cTol.Evaluate();
        Assert.Equal(-1, cTol.nDevDegree);

        CItemTol cItem = new CItemTol(enumElementItem.X) { dActualValue = 10.03, dNormalValue = 10 };
        cItem.T.dUp = 0.02;
        // dDev comes from actual minus nominal, 10.03 - 10 = 0.03, which exceeds dUp 0.02.
        Assert.Equal(1, cItem.Evaluate());
        Assert.Equal(0.03, cItem.T.dDev, 12);

        // With no Correct call yet, GetCorrect returns 0. After Correct(10.0, 9.8), 4.9 maps to
        // 5.0, which matches 4.9 × 10.0 / 9.8. Equal values make it return its input.
        Assert.Equal(0, cItem.GetCorrect(4.9));
        cItem.Correct(10.0, 9.8);
        Assert.Equal(5.0, cItem.GetCorrect(4.9), 12);
        cItem.Correct(10.0, 10.0);
        Assert.Equal(4.9, cItem.GetCorrect(4.9), 12);
    }

    [Fact]
    public void ElementSummary_OutOfToleranceReplacesGradesAndFlagsFollowItems()
    {
        TestEnv.Start();
        CEleData cData = Create(enumEleType.Circle, enumEleContructType.ManualTouch).cData;
        CNormalGeometory cGeo = cData.NormGeo();
        // X carries only grade 3, while Y is out above (nState 1) by 0.12 against dUp 0.1, so
        // GetGeoDevDeg reports an overrun with the excess 0.02 instead of a grade.
        cGeo.X.T.nDevDegree = 3;
        cGeo.Y.T.nState = 1;
        cGeo.Y.T.dDev = 0.12;
        cGeo.Y.T.dUp = 0.1;
        bool bOver = false;
        double dDev = 0;
        cData.GetGeoDevDeg(ref bOver, ref dDev);
        Assert.True(bOver);
        Assert.Equal(0.02, dDev, 12);

        cGeo.Z.T.nState = -1;
        cGeo.Z.T.dDev = -0.2;
        cGeo.Z.T.dDn = -0.1;
        cData.GetGeoDevDeg(ref bOver, ref dDev);
        Assert.Equal(-0.1, dDev, 12);

        // With Y and Z excluded from output nothing counts as out, and dDev falls back to X's
        // grade 3.
        Assert.True(cData.SetEleItemOutput(enumElementItem.Z, false));
        Assert.True(cData.SetEleItemOutput(enumElementItem.Y, false));
        cData.GetGeoDevDeg(ref bOver, ref dDev);
        Assert.False(bOver);
        Assert.Equal(3, dDev);

        // A circle's diameter cannot be switched off. UpdateOutputState stays true until X, I, J
        // and K are off as well, and then it returns false and clears bOutput.
        Assert.False(cData.SetEleItemOutput(enumElementItem.cDiameter, false));
        Assert.True(cData.UpdateOutputState());
        foreach (enumElementItem eItem in new[] { enumElementItem.X, enumElementItem.I, enumElementItem.J, enumElementItem.K })
            cData.SetEleItemOutput(eItem, false);
        Assert.False(cData.UpdateOutputState());
        Assert.False(cData.cElePara.bOutput);
        Assert.True(cData.SetEleItemDisplay(enumElementItem.K, false));
        Assert.True(cData.UpdateDisplayState());
    }

    [Fact]
    public void Elements_CreateBuildCopyOutputAndSave()
    {
        TestEnv.Start();
        CElement cPlane = Create(enumEleType.Plane, enumEleContructType.ManualTouch);
        Assert.Equal(enumEleType.Plane, cPlane.cPara.eType);
        Assert.Equal(enumEleContructType.ManualTouch, cPlane.cCreateData.eContructType);
        // A Distance built with Cons gets CSpecialGeometory data and CCreateCons creation data.
        // The factory also takes group names with a subtype; Form with Flatness yields a Flatness
        // element of construction type ToleranceT.
        Assert.IsType<CSpecialGeometory>(Create(enumEleType.Distance, enumEleContructType.Cons).cData);
        Assert.IsType<CCreateCons>(Create(enumEleType.Distance, enumEleContructType.Cons).cCreateData);
        Assert.IsType<CCreateGDT>(CPubData.cEleFactory.CreateElement("GD", "Position").cCreateData);
        CElement cForm = CPubData.cEleFactory.CreateElement("Form", "Flatness");
        Assert.Equal(enumEleType.Flatness, cForm.cPara.eType);
        Assert.Equal(enumEleContructType.ToleranceT, cForm.cCreateData.eContructType);

        cPlane.cPara.sName = "PLN1";
        cPlane.cCreateData.sPcsName = "A1";
        cPlane.cCreateData.eUnit = enumUnit.inch;
        cPlane.cNoteData.sNote = "datum A";
        CNormalGeometory cGeo = cPlane.cData.NormGeo();
        cGeo.SetMeaXYZIJK(new CPnt(1, 2, 3), new CVec(0, 0, 1), false);
        cGeo.Z.T.dUp = 0.1;
        Assert.Equal(0, cPlane.Build());

        CElement cCopy = Create(enumEleType.Plane, enumEleContructType.ManualTouch);
        Assert.True(cPlane.CopyTo(cCopy));
        Assert.Equal("PLN1", cCopy.cPara.sName);
        Assert.Equal(3, cCopy.cData.NormGeo().Z.dActualValue);
        Assert.Equal("A1", cCopy.cCreateData.sPcsName);
        Assert.Equal("datum A", cCopy.cNoteData.sNote);
        // After CopyTo the copy's data points to the copy's own cPara, and its geometry is
        // separate: setting 9 on the copy leaves the source at 3.
        Assert.Same(cCopy.cPara, cCopy.cData.cElePara);
        cCopy.cData.NormGeo().Z.dActualValue = 9;
        Assert.Equal(3, cGeo.Z.dActualValue);

        CElement cPublic = Create(enumEleType.Plane, enumEleContructType.ManualTouch);
        // CopyPublicDataTo carries the name over but leaves sNote and sPcsName empty.
        cPlane.CopyPublicDataTo(cPublic);
        Assert.Equal("PLN1", cPublic.cPara.sName);
        Assert.Equal("", cPublic.cNoteData.sNote);
        Assert.Equal("", cPublic.cCreateData.sPcsName);

        cPlane.CreateOutputData();
        Assert.Equal("PLN1", cPlane.cOutputData.cTitle.sName);
        Assert.Equal("A1", cPlane.cOutputData.cTitle.sPcsName);
        Assert.Equal(enumUnit.inch, cPlane.cOutputData.cTitle.eUnit);
        // Title fields come from cPara and the creation data. A plane gives six items, and index 2
        // holds the 0.1 that was set on Z.
        Assert.Equal(6, cPlane.cOutputData.cItemList.Count);
        Assert.Equal(0.1, cPlane.cOutputData.cItemList[2].dUpTol);

        CElement cLoaded = TestEnv.RoundTrip(cPlane);
        Assert.Equal("PLN1", cLoaded.cPara.sName);
        Assert.Equal(3, cLoaded.cData.NormGeo().Z.dActualValue);
        Assert.Equal(0.1, cLoaded.cData.NormGeo().Z.T.dUp);
        Assert.Equal(enumUnit.inch, cLoaded.cCreateData.eUnit);
        Assert.Equal("datum A", cLoaded.cNoteData.sNote);
        Assert.Same(cLoaded.cPara, cLoaded.cData.cElePara);
        Assert.Equal(6, cLoaded.cOutputData.cItemList.Count);
        Assert.IsType<CCreateExport>(TestEnv.RoundTrip(CPubData.cEleFactory.CreateElement("Output", "TipInformation")).cCreateData);

        // an element made with the string constructor has no creation data: it copies and loads
        CElement cBare = new CElement("ManualTouch") { cData = new CNormalGeometory() };
        Assert.True(cPlane.CopyTo(cBare));
        Assert.Equal(3, cBare.cData.NormGeo().Z.dActualValue);
        Assert.Equal(3, TestEnv.RoundTrip(cBare).cData.NormGeo().Z.dActualValue);
    }

    [Fact]
    public void Templates_NameCopyAndCountElements()
    {
        TestEnv.Start();
        CEC_EnvPoint cPoint = new CEC_EnvPoint();
        cPoint.ResetDef(enumEleType.Point);
        cPoint.cEC_Ele.nCount = 4;
        // The name is the type prefix followed by nCount, so nCount 4 gives 点4.
        Assert.Equal("点4", cPoint.GetEleName());

        CElement cEle = CPubData.cEleFactory.CreateElement(enumEleType.Point.ToString(), enumEleContructType.ManualTouch.ToString());
        Assert.True(cPoint.CopyPublicDataTo(cEle));
        Assert.Equal("点4", cEle.cPara.sName);
        Assert.Equal(enumEleType.Point, cEle.cPara.eType);
        Assert.Same(cPoint.cEC_Ele, cEle.cEcData);

        // A same-prefix name with a higher number such as 7 raises nCount to 8. The number 3,
        // below the count, returns -1, and so does a different prefix.
        Assert.Equal(0, cPoint.cEC_Ele.ChechIncIndex("点7"));
        Assert.Equal(8, cPoint.cEC_Ele.nCount);
        Assert.Equal(-1, cPoint.cEC_Ele.ChechIncIndex("点3"));
        Assert.Equal(-1, cPoint.cEC_Ele.ChechIncIndex("线9"));

        CEC_EnvPoint cOther = new CEC_EnvPoint();
        cPoint.dShowSize = 2;
        cPoint.CopyTo(cOther);
        Assert.Equal("点8", cOther.GetEleName());
        Assert.Equal(2, cOther.dShowSize);
        cOther.ResetDef(enumEleType.Point);
        Assert.Equal(0.6, cOther.dShowSize);

        CEC_EnvPCS cPcsEnv = new CEC_EnvPCS();
        cPcsEnv.ResetDef(enumEleType.PcsEle);
        CCoordSystem cSystem = new CCoordSystem();
        cPcsEnv.CopyToPCS(cSystem);
        Assert.Equal("A0", cSystem.cSysData.sCoordName);

        CEC_EnvGD cGD = new CEC_EnvGD(enumEleType.Position);
        Assert.Equal(enumEleType.Position, cGD.cElementData.cPara.eType);
        CEC_EnvDis cDis = new CEC_EnvDis();
        cDis.ResetDef(enumEleType.Distance);
        Assert.Equal("距离0", cDis.GetEleName());
        Assert.True(new CEC_EnvPlane().SetEleItemOutput(enumElementItem.X, false));
    }

    [Fact]
    public void Construction_RelatedElementsCommandsAndGDTSave()
    {
        TestEnv.Start();
        CElement cAngle = Create(enumEleType.Angle, enumEleContructType.Cons);
        CCreateCons cCons = (CCreateCons)cAngle.cCreateData;
        cCons.eConsMode = (enumConsMode)1;
        CElementList cList = new CElementList();
        foreach (string sName in new[] { "L1", "L2" })
        {
            CElement cLine = Create(enumEleType.Line, enumEleContructType.ManualTouch);
            cLine.cPara.sName = sName;
            cList.Add(cLine);
        }
        // Setting the related elements, clearing them and setting them again keeps the source list
        // intact and yields one ADD-COMB per name, in order.
        cCons.SetRelElements(cList);
        cCons.SetRelElements(new CElementList());
        cCons.SetRelElements(cList);
        Assert.Equal(2, cList.Count);
        Assert.Equal(new List<string> { "ADD-COMB(\"L1\")", "ADD-COMB(\"L2\")" }, cCons.GetRelCmds());
        CCmdData cCmd = cCons.GetCmd(eMsKey.IncBGeCADResult);
        Assert.Equal(string.Format("CONSTRUCT-GEO(\"{0}\")", (enumConsMode)1), cCmd.sCmd);

        CElement cCopy = Create(enumEleType.Angle, enumEleContructType.Cons);
        cAngle.CopyTo(cCopy);
        Assert.Equal(cCons.GetRelCmds(), ((CCreateCons)cCopy.cCreateData).GetRelCmds());
        Assert.Equal(2, TestEnv.RoundTrip(cCons).cRelEleNames.Count);

        CCreateGDT cGDT = new CCreateGDT() { sStdName = "A", eDir = enumDIR.Z_Axis, sPcsName = "A1" };
        cGDT.cTargets.Add("PLN1");
        CCreateGDT cGDTCopy = new CCreateGDT();
        // cTargets is copied as its own list, since PLN2 added afterwards does not reach the copy.
        // Copying into creation data of another type returns false.
        Assert.True(cGDT.CopyTo(cGDTCopy));
        cGDT.cTargets.Add("PLN2");
        Assert.Single(cGDTCopy.cTargets);
        Assert.Equal("A1", cGDTCopy.sPcsName);
        Assert.False(cGDT.CopyTo(new CCreateCons()));
        CCreateGDT cGDTLoaded = TestEnv.RoundTrip(cGDTCopy);
        Assert.Equal("A", cGDTLoaded.sStdName);
        Assert.Equal(enumDIR.Z_Axis, cGDTLoaded.eDir);
        Assert.Equal("A1", cGDTLoaded.sPcsName);
        Assert.Equal(enumEleContructType.ToleranceGD, cGDTLoaded.eContructType);
    }
}
