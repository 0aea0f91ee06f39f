/*
 * Tests report output data and report styles. An output result is converted between mm and inch,
 * copied deeply, and round-tripped through TestEnv.RoundTrip. Its GetObjectData keys are also read
 * back through the load constructor that OutputDataLoad exposes with an empty StreamingContext.
 * Each style class is checked for Copy and CopyTo keeping its concrete type and values, for not
 * sharing nested objects, and for surviving a round trip.
 */
using System.Drawing;
using System.Runtime.Serialization;
using Inspect_Model;
using Xunit;

// Reaches COutputData's versioned load constructor.
class OutputDataLoad : COutputData { public OutputDataLoad(SerializationInfo i) : base(i, new StreamingContext()) { } }

public class ReportTests
{
    [Fact]
    public void OutputData_UnitChangeConvertsLengthsOnly()
    {
        // The state, a length item, a K item, an angle item and one measured point are set up so
        // the conversion below can tell lengths from everything else.
        COutputData cOut = new COutputData() { nState = 0 };
        cOut.cTitle.sName = "CIR1";
        cOut.cItemList.Add(new CEleOutputCellData() { sName = "D", dActual = 25.4, dNormal = 50.8, dUpTol = 0.254, nDevDegree = 3 });
        cOut.cItemList.Add(new CEleOutputCellData() { eItem = enumElementItem.K, dActual = 1 });
        cOut.cItemList.Add(new CEleOutputCellData() { eItem = enumElementItem.cAngle, dActual = 90 });
        cOut.cMeaPnts.Add(new CMeaPoint(enumMeaPntType.Theory, 254, 0, 0, 0, 0, 1, 1));

        // The copy is taken before the conversion and later still holds 25.4, so it doesn't share
        // items with the original.
        COutputData cCopy = cOut.Copy();
        // From mm to inch, lengths are divided by 25.4: actual 25.4 becomes 1, nominal 50.8
        // becomes 2, tolerance 0.254 becomes 0.01, and point X 254 becomes 10. The K value, the
        // 90° angle, the deviation grade and nState stay as they were, and the title takes the new
        // unit.
        cOut.ReSetOutputData(enumUnit.mm, enumUnit.inch);
        Assert.Equal(enumUnit.inch, cOut.cTitle.eUnit);
        Assert.Equal(1, cOut.cItemList[0].dActual, 12);
        Assert.Equal(2, cOut.cItemList[0].dNormal, 12);
        Assert.Equal(0.01, cOut.cItemList[0].dUpTol, 12);
        Assert.Equal(3, cOut.cItemList[0].nDevDegree);
        Assert.Equal(1, cOut.cItemList[1].dActual);
        Assert.Equal(90, cOut.cItemList[2].dActual);
        Assert.Equal(10, cOut.cMeaPnts[0].X, 12);
        Assert.Equal(0, cOut.nState);

        Assert.Equal(25.4, cCopy.cItemList[0].dActual);
        Assert.Equal("CIR1", cCopy.cTitle.sName);
        // The converted values and the inch unit survive a save and load.
        COutputData cLoaded = TestEnv.RoundTrip(cOut);
        Assert.Equal(1, cLoaded.cItemList[0].dActual, 12);
        Assert.Equal(enumUnit.inch, cLoaded.cTitle.eUnit);

        // the versioned save gives the load constructor the value and style; Reset clears the value
        cOut.sOutputValue = "OK";
        // The SerializationInfo is filled by hand so the load constructor can be called directly
        // on the written keys.
        SerializationInfo cInfo = new SerializationInfo(typeof(COutputData), new FormatterConverter());
        cOut.GetObjectData(cInfo, new StreamingContext());
        COutputData cVersioned = new OutputDataLoad(cInfo);
        Assert.Equal("OK", cVersioned.sOutputValue);
        Assert.IsType<COutputStyle>(cVersioned.cStyle);
        Assert.Equal(1, cVersioned.cItemList[0].dActual, 12);
        cOut.Reset();
        Assert.Equal("", cOut.sOutputValue);
    }

    [Fact]
    public void ReportStyles_CopyAndSave()
    {
        // Copy on a COtherStyle returns a COtherStyle, not the base type, and keeps the span mode.
        COtherStyle cOther = new COtherStyle() { ePubSpanData_Mode = enumSpanData_Mode.Style1 };
        COutputBasicStyle cOtherCopy = cOther.Copy();
        Assert.IsType<COtherStyle>(cOtherCopy);
        Assert.Equal(enumSpanData_Mode.Style1, cOtherCopy.ePubSpanData_Mode);

        COutputStyle cStyle = new COutputStyle() { ePubSpanData_Mode = enumSpanData_Mode.Style1 };
        cStyle.eOutList.Add((enumOutputType)1);
        cStyle.eMeaPnts.Add(enumMeaColType.X);
        cStyle.cOutTit.RectBorCol = 7;
        COutputStyle cTarget = new COutputStyle();
        // CopyTo fills an existing target with the lists and title values, but gives it a title
        // object of its own.
        cStyle.CopyTo(cTarget);
        Assert.Equal(cStyle.eOutList, cTarget.eOutList);
        Assert.Equal(7, cTarget.cOutTit.RectBorCol);
        Assert.NotSame(cStyle.cOutTit, cTarget.cOutTit);
        // Copy doesn't share the title either: changing the copy's border colour leaves 7 in the
        // source.
        COutputStyle cCopy = (COutputStyle)cStyle.Copy();
        cCopy.cOutTit.RectBorCol = 1;
        Assert.Equal(7, cStyle.cOutTit.RectBorCol);
        // The span mode, both lists and the title colour all come back after a round trip.
        COutputStyle cLoaded = TestEnv.RoundTrip(cStyle);
        Assert.Equal(enumSpanData_Mode.Style1, cLoaded.ePubSpanData_Mode);
        Assert.Equal(cStyle.eOutList, cLoaded.eOutList);
        Assert.Equal(7, cLoaded.cOutTit.RectBorCol);
        Assert.Equal(cStyle.eMeaPnts, cLoaded.eMeaPnts);

        // The tip style keeps its line count through Copy and a round trip, and both styles keep
        // their span mode through Copy.
        COutputTipInfomationStyle cTip = new COutputTipInfomationStyle() { LineNum = 4, ePubSpanData_Mode = enumSpanData_Mode.Style0 };
        COutputTipInfomationStyle cTipCopy = (COutputTipInfomationStyle)cTip.Copy();
        Assert.Equal(4, cTipCopy.LineNum);
        Assert.Equal(enumSpanData_Mode.Style0, cTipCopy.ePubSpanData_Mode);
        Assert.Equal(4, TestEnv.RoundTrip(cTip).LineNum);
        COutputCutPictureStyle cCut = new COutputCutPictureStyle() { ePubSpanData_Mode = enumSpanData_Mode.Style0 };
        Assert.Equal(enumSpanData_Mode.Style0, cCut.Copy().ePubSpanData_Mode);

        // The alignment and border thickness pass through Copy, CopyTo and a round trip, and the
        // font size survives the round trip.
        CInfoStyle cInfo = new CInfoStyle() { eKeyAlignment = StringAlignment.Far, BorderThick = 4 };
        CInfoStyle cInfoCopy = (CInfoStyle)cInfo.Copy();
        Assert.Equal(StringAlignment.Far, cInfoCopy.eKeyAlignment);
        Assert.Equal(4, cInfoCopy.BorderThick);
        CInfoStyle cInfoTarget = new CInfoStyle();
        cInfo.CopyTo(cInfoTarget);
        Assert.Equal(StringAlignment.Far, cInfoTarget.eKeyAlignment);
        CInfoStyle cInfoLoaded = TestEnv.RoundTrip(cInfo);
        Assert.Equal(StringAlignment.Far, cInfoLoaded.eKeyAlignment);
        Assert.Equal(4, cInfoLoaded.BorderThick);
        Assert.Equal(cInfo.TextFont.Size, cInfoLoaded.TextFont.Size);
    }
}
