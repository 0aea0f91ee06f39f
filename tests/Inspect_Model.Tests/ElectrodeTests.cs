/*
 * Exercises the electrode inspection model: the INI round trip of CElectordConfig with defaults
 * for missing keys, the grade scale of GetSpartFlag, replaying configuration commands into another
 * instance, and the binary save, open and deep copy of ElectordMeasure. Tests that touch the disk
 * make a folder with TestEnv.NewFolder and delete it at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using CodeData;
using Inspect_Model;
using Xunit;

/// <summary>
/// A serializable subclass declared in this assembly with nothing of its own; files it writes are
/// used to show that loading refuses types from outside the library.
/// </summary>
[Serializable] class ForeignMeasure : ElectordMeasure { public ForeignMeasure() { } protected ForeignMeasure(SerializationInfo i, StreamingContext c) : base(i, c) { } }

public class ElectrodeTests
{
    [Fact]
    public void Config_WrittenReadBackAndDefaultsForMissingKeys()
    {
        string sFolder = TestEnv.NewFolder();
        string sFile = sFolder + "\\Electrode.ini";
        CElectordConfig cConfig = new CElectordConfig() { dPcsBackDistance = 4.5, nGroupNumber = 7, sFixedPcsName = "A1" };
        cConfig.cTitleList.Add("模号");
        cConfig.cContentList.Add("M-01");
        cConfig.dTLeve = new double[] { 0.01, 0.02, 0.03, 0.04, 0.05 };
        cConfig.sTLeve = new[] { "A", "B", "C", "D", "E", "F" };
        cConfig.WriteConfigFile(sFile);
        cConfig.dPcsBackDistance = 5.5;
        // Writing twice to the same path, with a changed value in between, must replace the first
        // write: 5.5 is read back and the folder holds a single file.
        cConfig.WriteConfigFile(sFile);

        CElectordConfig cRead = new CElectordConfig();
        Assert.Equal(0, cRead.ReadConfigFile(sFile));
        // sCadPath was never set on cConfig, so this is its constructor default written out; it
        // differs from the default used further down when the key is absent.
        Assert.Equal("G:\\WorkFile\\资源", cRead.sCadPath);
        Assert.Equal(5.5, cRead.dPcsBackDistance);
        Assert.Equal(7, cRead.nGroupNumber);
        Assert.Equal("A1", cRead.sFixedPcsName);
        Assert.Equal(new List<string> { "模号" }, cRead.cTitleList);
        Assert.Equal(cConfig.dTLeve, cRead.dTLeve);
        Assert.Equal("C", cRead.GetSpartFlag(0.025));
        Assert.Single(Directory.GetFiles(sFolder));

        // A file holding only nGroupNumber: reading succeeds, and the other checked fields fall
        // back to their missing-key defaults instead of keeping the values from the previous read.
        File.WriteAllText(sFile, "[envriment]\r\nnGroupNumber = 9\r\n");
        Assert.Equal(0, cRead.ReadConfigFile(sFile));
        Assert.Equal(9, cRead.nGroupNumber);
        Assert.Equal(2, cRead.dPcsBackDistance);
        Assert.Equal("C:\\", cRead.sCadPath);
        Assert.Equal("", cRead.sFixedPcsName);
        Assert.True(cRead.bFirstAbutment);
        Assert.Equal(-1, cRead.ReadConfigFile(sFolder + "\\none.ini"));

        CElectordAnalies cAnalies = new CElectordAnalies() { dDefaultSaftyPlaneOffset = 12.5 };
        cAnalies.WriteConfigFile(sFolder + "\\Analyze.ini");
        CElectordAnalies cAnaliesRead = new CElectordAnalies();
        Assert.Equal(0, cAnaliesRead.ReadConfigFile(sFolder + "\\Analyze.ini"));
        Assert.Equal(12.5, cAnaliesRead.dDefaultSaftyPlaneOffset);

        // The mould file has its own format, so reading the electrode INI as a mould file returns
        // -1.
        Assert.True(cConfig.SaveMouldFile(sFolder + "\\Mould.ini"));
        Assert.Equal(0, cConfig.ReadMouldFile(sFolder + "\\Mould.ini"));
        Assert.Equal(-1, cConfig.ReadMouldFile(sFile));
        Directory.Delete(sFolder, true);
    }

    [Fact]
    public void Grades_FollowTheThresholdScale()
    {
        CElectordConfig cConfig = new CElectordConfig() { sTLeve = new[] { "A", "B", "C", "D", "E", "F" } };
        Assert.Equal("F", cConfig.GetSpartFlag(0.005));
        cConfig.dTLeve = new double[] { 0.01, 0.02, 0.03, 0.04, 0.05 };
        Assert.Equal("A", cConfig.GetSpartFlag(0.005));
        // Each grade covers values up to its threshold: 0.015 is past 0.01 but within 0.02, so B.
        // The value 0.06 is beyond the fifth threshold, so it takes F, the sixth label.
        Assert.Equal("B", cConfig.GetSpartFlag(0.015));
        Assert.Equal("C", cConfig.GetSpartFlag(0.025));
        Assert.Equal("D", cConfig.GetSpartFlag(0.035));
        Assert.Equal("E", cConfig.GetSpartFlag(0.045));
        Assert.Equal("F", cConfig.GetSpartFlag(0.06));
        // equal neighbouring thresholds end the scale there
        cConfig.dTLeve = new double[] { 0.01, 0.02, 0.02, 0.02, 0.02 };
        Assert.Equal("B", cConfig.GetSpartFlag(0.015));
        // Thresholds 0.01 and 0.02 are followed only by repeats, so the scale reaches C at most:
        // 0.5 gives C where a strictly rising scale would give F.
        Assert.Equal("C", cConfig.GetSpartFlag(0.5));
    }

    [Fact]
    public void ConfigCommands_ReplayIntoAnotherConfig()
    {
        CElectordConfig cConfig = new CElectordConfig() { sCadPath = "D:\\Cad", nGroupNumber = 8, dUpDev = 0.03, bOutputModelNo = true, sFixedPcsName = "A2" };
        cConfig.cTitleList.Add("T");
        cConfig.cContentList.Add("C");
        CCmdSingleList cCmds = null;
        // GetConfigCmd fills a null list and returns 0. The seven settings here give seven
        // commands, matching the lines of GetElectordConfigCmd one to one, with sFixedPcsName
        // last.
        Assert.Equal(0, cConfig.GetConfigCmd(ref cCmds));
        List<string> sLines = null;
        cConfig.GetElectordConfigCmd(ref sLines);
        Assert.Equal(7, cCmds.Count);
        Assert.Equal(sLines.Count, cCmds.Count);
        Assert.Equal("STR-CMD(\"ELECTROD-FIXEDPCSNAME\",\"A2\")", sLines[6]);
        Assert.Equal(new List<string> { "ELECTROD-FIXEDPCSNAME", "A2" }, cCmds[6].cells);
        Assert.Equal(eMsKey.eREPORTTABLECONFIG, cCmds[6].msKey);

        CElectordConfig cReplay = new CElectordConfig();
        for (int i = 0; i < cCmds.Count; i++)
            cReplay.SetElectordByCmd(cCmds[i].cells[0], cCmds[i].cells[1]);
        List<string> sReplay = null;
        cReplay.GetElectordConfigCmd(ref sReplay);
        Assert.Equal(sLines, sReplay);
        // Setting ELECTROD-MEAPARA to "1#2" is expected to leave nGroupNumber at the replayed 8.
        cReplay.SetElectordByCmd("ELECTROD-MEAPARA", "1#2");
        Assert.Equal(8, cReplay.nGroupNumber);
    }

    [Fact]
    public void MeasureSessions_SaveOpenAndCopy()
    {
        string sFolder = TestEnv.NewFolder();
        ElectordMeasure cMeasure = new ElectordMeasure() { sWorkpieceName = "E1", dMeasureOffset = 0.2, cColor3 = Color.Red, bManualMode = true };
        CElectordPoint cPoint = new CElectordPoint() { sName = "P1", dT = 0.01, nIndex = 7 };
        cPoint.cPnt = new CPnt(1, 2, 3);
        cMeasure.cPcsPntList.Add(cPoint);
        cMeasure.cMeaPntList.Add(new CElectordPoint() { sName = "M1" });

        Assert.True(cMeasure.SaveAnalyseData(sFolder, "Mould", "A01.3"));
        // The file goes under the mould folder's TGW subfolder, with the dot of the model number
        // turned into an underscore: A01.3 becomes Mould_A01_3.tgdata.
        Assert.True(File.Exists(Path.Combine(sFolder, "Mould", "TGW", "Mould_A01_3.tgdata")));
        ElectordMeasure cOpen = null;
        Assert.True(cMeasure.OpenAnalyseData(sFolder, "Mould", "A01.3", ref cOpen));
        Assert.Equal("E1", cOpen.sWorkpieceName);
        Assert.Equal(0.2, cOpen.dMeasureOffset);
        Assert.Equal(3, cOpen.cPcsPntList[0].cPnt.Z);
        Assert.Equal(7, cOpen.cPcsPntList[0].nIndex);
        Assert.Equal("M1", cOpen.cMeaPntList[0].sName);
        Assert.False(cMeasure.OpenAnalyseData(sFolder, "Mould", "B01.1", ref cOpen));
        // a model number without a dot has no version
        Assert.True(cMeasure.SaveAnalyseData(sFolder, "Mould", "A02"));
        Assert.True(cMeasure.OpenAnalyseData(sFolder, "Mould", "A02", ref cOpen));
        Assert.False(cMeasure.OpenAnalyseData(sFolder, "Mould", "A03", ref cOpen));

        Assert.True(cMeasure.SaveSol(sFolder + "\\sol", "part.sldprt"));
        ElectordMeasure cSol = null;
        Assert.True(cMeasure.ReadSol(sFolder + "\\sol", "part.sldprt", ref cSol));
        Assert.Equal(0.01, cSol.cPcsPntList[0].dT);
        Assert.False(cMeasure.ReadSol(sFolder + "\\sol", "other", ref cSol));
        // files that hold a type from outside the library are refused
        ForeignMeasure cForeign = new ForeignMeasure();
        Assert.True(cForeign.SaveAnalyseData(sFolder, "Mould", "A01.3") && cForeign.SaveSol(sFolder + "\\sol", "part.sldprt"));
        // Once the foreign subclass has overwritten both files, loading throws
        // SerializationException instead of returning false.
        Assert.Throws<SerializationException>(() => cMeasure.OpenAnalyseData(sFolder, "Mould", "A01.3", ref cOpen));
        Assert.Throws<SerializationException>(() => cMeasure.ReadSol(sFolder + "\\sol", "part.sldprt", ref cSol));

        ElectordMeasure cCopy = new ElectordMeasure();
        cMeasure.copyTo(cCopy);
        Assert.Equal("E1", cCopy.sWorkpieceName);
        Assert.Equal(Color.Red, cCopy.cColor3);
        Assert.True(cCopy.bManualMode);
        Assert.Equal(3, cCopy.cPcsPntList[0].cPnt.Z);
        // Changing the copy's point leaves the source at 3, so copyTo gives the copy its own
        // points.
        cCopy.cPcsPntList[0].cPnt.Z = 9;
        Assert.Equal(3, cMeasure.cPcsPntList[0].cPnt.Z);
        Directory.Delete(sFolder, true);
    }
}
