/*
 * Checks the calibration tables: filling and clearing rows in CNonlinearCorrection, setting and
 * resetting named tables, adding and deleting CCorrAmend rows by index value, and the block step
 * and tolerance lookups of CCheckParas.
 */
using Inspect_Model;
using Xunit;

public class CalibrationTests
{
    [Fact]
    public void CorrectionTables_FillClearAndDelete()
    {
        CNonlinearCorrection cCorr = new CNonlinearCorrection();
        string[] sRow = { "1", "2", "3", "4", "5", "6", "7.5" };
        cCorr.SetSheetData(1, sRow);
        cCorr.SetSheetData(1, sRow);
        cCorr.SetSheetData(0, sRow);
        // Table 1 counts as X, so the two calls give two X rows, while the call with 0 leaves
        // nYRows at 0. The seventh cell, 7.5, lands in sXValue6 at row 1.
        Assert.Equal(2, cCorr.nXRows);
        Assert.Equal(0, cCorr.nYRows);
        Assert.Equal(7.5, cCorr.sXValue6[1]);
        cCorr.Reset();
        Assert.Equal(0, cCorr.nXRows);
        Assert.Equal(0, cCorr.sXValue6[1]);

        cCorr.SetData("cxlinx|cyliny", 2, 100, 0.5);
        Assert.Equal(3, cCorr.cxlinx.rowNum);
        Assert.Equal(0.5, cCorr.cyliny.m_dData[2]);
        cCorr.ResetData("cxlinx");
        Assert.Equal(0, cCorr.cxlinx.rowNum);
        Assert.Equal(3, cCorr.cyliny.rowNum);

        CCorrAmend cAmend = new CCorrAmend();
        cAmend.AddData(-4, 10, 0.1);
        cAmend.AddData(1, 20, 0.2);
        cAmend.AddData(5000, 30, 0.3);
        // Only the call with 5000 is expected to be refused. Rows with index values 10 and 20
        // remain, deleting 10 leaves 20 at position 0, and deleting 99, which no row holds,
        // changes nothing.
        Assert.Equal(2, cAmend.rowNum);
        cAmend.DeleteRowData(cAmend, 10);
        Assert.Equal(1, cAmend.rowNum);
        Assert.Equal(20, cAmend.m_dIndexData[0]);
        cAmend.DeleteRowData(cAmend, 99);
        Assert.Equal(1, cAmend.rowNum);

        CCheckParas cParas = new CCheckParas();
        Assert.Equal(0, cParas.GetBlockStep(0));
        Assert.Equal(25, cParas.GetBlockStep(4));
        Assert.Equal(0.002, cParas.GetBlockTol(0), 12);
        Assert.Equal(0, cParas.GetBlockTol(5));
    }
}
