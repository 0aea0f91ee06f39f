/*
 * Round-trip tests for the workspace library, each starting from a fresh temp folder and deleting
 * it at the end. The workspace test builds a workspace with a coordinate system, program node,
 * view and safety plane, saves it, reopens it into a new object and checks each part and the
 * program-wide unit. It then checks the refusals: a wrong language, a missing project, a missing
 * picture and a foreign type. Further tests cover the separately saved coordinate systems, the
 * view list, the recent-workspace list and plan solution files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using CodeData;
using CoordSystem;
using Inspect_Model;
using Xunit;

/// <summary>
/// Serializable subclass declared in the test assembly with the serialization constructor; saving
/// it as the program data makes the reopen throw a SerializationException.
/// </summary>
[Serializable] class ForeignProData : CProData { public ForeignProData() { } protected ForeignProData(SerializationInfo i, StreamingContext c) : base(i, c) { } }

public class WorkSpaceTests
{
    /// <summary>
    /// Creates the ws folder with its Data subfolder and an empty picture named after the project;
    /// the save reports success only while that picture exists.
    /// </summary>
    static string NewProject(out string sFolder)
    {
        sFolder = TestEnv.NewFolder();
        Directory.CreateDirectory(Path.Combine(sFolder, "ws", "Data"));
        File.WriteAllText(Path.Combine(sFolder, "ws", "Proj_Picture.bmp"), "");
        return "Proj";
    }

    [Fact]
    public void WorkSpace_SavedAndOpenedAgain()
    {
        TestEnv.Start();
        string sProName = NewProject(out string sFolder);
        CWorkSpaceData cWork = new CWorkSpaceData() { cProData = new CProData() };
        CCmdData cCmd = null;
        string sTip = "";
        // Shifts the active system 7 along Z before saving it as A1, so that after the reopen the
        // point (0,0,7) maps to dz = 0.
        cWork.cPcsManageData.Offset_ByValue(enumPcsType.eAct, 0, 0, 7, ref cCmd, ref sTip);
        cWork.cPcsManageData.SavePcs("A1", "A1", false);
        CProGroupBase cGroup = new CProGroupBase() { gName = "G1" };
        cGroup.cProgramNodes.Add(new CProgNodeData() { Name = "N1", Cmds = { new CCmdData("GOTO(1,2,3)", eMsKey.None) } });
        cWork.cProGroupList.Add(cGroup);
        CCamera cCamera = new CCamera() { dFieldHeight = 120, sProjtion = "ISO" };
        cWork.cCadData.cListView.AddView(new CViewData("V1", "A1", cCamera, new List<string> { "PLN1" }, true));
        cWork.cCadData.cListSaftyPlane.AddSaftyPlane(new CSaftyPlane(new CPnt(0, 0, 100), new CVec(0, 0, 1), "TOP", 5, true));
        // The unit is switched to inch before the save and back to mm before the open, so reading
        // inch afterwards shows the open restored the saved unit.
        CPubData.Unit = enumUnit.inch;
        Assert.True(cWork.IserSave(sFolder, "ws", sProName, false, false, ""));

        CPubData.Unit = enumUnit.mm;
        CWorkSpaceData cOpen = new CWorkSpaceData();
        string sCad = "", sReport = "", sInfo = "";
        Assert.True(cOpen.IserOpen(sFolder, "ws", sProName, ref sCad, ref sReport, ref sInfo));
        Assert.Equal("", sInfo);
        Assert.Equal(enumUnit.inch, CPubData.Unit);
        Assert.True(cOpen.cPcsManageData.LoadPcs("A1"));
        double dx = 0, dy = 0, dz = 0;
        cOpen.cPcsManageData.cActPcs.Trans_XYZ_To_Actuel(0, 0, 7, ref dx, ref dy, ref dz);
        Assert.Equal(0, dz, 9);
        Assert.Equal("GOTO(1,2,3)", cOpen.cProGroupList.GetNode("G1", "N1").Cmds[0].sCmd);
        Assert.Equal(cWork.cProData.cProDatas.Count, cOpen.cProData.cProDatas.Count);
        CViewData cView = cOpen.cCadData.cListView.GetView("V1");
        Assert.Equal(120, cView.cCamera.dFieldHeight);
        Assert.Equal("ISO", cView.cCamera.sProjtion);
        Assert.Equal(new List<string> { "PLN1" }, cView.sEleNameList);
        // The plane was made at Z 100 with 5, and the test expects 100 + 5 = 105; the lookup by
        // "top" finds "TOP", unlike view names.
        Assert.Equal(105, cOpen.cCadData.cListSaftyPlane.GetSaftyPlane("top").cPnt.Z);

        // a workspace saved in another language is refused
        CPubData.SetCurLanguage(enumLanuage.en_US);
        Assert.False(new CWorkSpaceData().IserOpen(sFolder, "ws", sProName, ref sCad, ref sReport, ref sInfo));
        Assert.Equal("工作区语言不合适，请切换语言后打开", sInfo);
        // Restores the Chinese language, so the next refusal comes from the missing "Other"
        // project file and not from the language check.
        TestEnv.Start();
        Assert.False(new CWorkSpaceData().IserOpen(sFolder, "ws", "Other", ref sCad, ref sReport, ref sInfo));
        Assert.Equal("工程文件不存在", sInfo);
        // without the picture the data is written but the save reports failure
        File.Delete(Path.Combine(sFolder, "ws", "Proj_Picture.bmp"));
        Assert.False(cWork.IserSave(sFolder, "ws", sProName, false, false, ""));
        // a program file that holds a type from outside the library is refused
        cWork.cProData = new ForeignProData();
        // The return value is ignored; only the written files matter for the open that follows.
        cWork.IserSave(sFolder, "ws", sProName, false, false, "");
        // The foreign type makes the open throw rather than return false.
        Assert.Throws<SerializationException>(() => new CWorkSpaceData().IserOpen(sFolder, "ws", sProName, ref sCad, ref sReport, ref sInfo));
        Directory.Delete(sFolder, true);
    }

    [Fact]
    public void CoordinateSystems_SavedApartFromTheWorkSpace()
    {
        string sFolder = TestEnv.NewFolder();
        Directory.CreateDirectory(Path.Combine(sFolder, "pcs"));
        CWorkSpaceData cWork = new CWorkSpaceData();
        cWork.cPcsManageData.SavePcs("A1", "A1", false);
        Assert.True(cWork.SerialSavePcs(sFolder, "pcs"));

        CWorkSpaceData cOpen = new CWorkSpaceData();
        string sInfo = "";
        Assert.True(cOpen.OpenWorkSpacePcs(sFolder, "pcs", ref sInfo));
        Assert.True(cOpen.cPcsManageData.IsExist("A1"));
        File.WriteAllText(Path.Combine(sFolder, "pcs", "Pcs_PcsManage.pcs"), "broken");
        // A damaged file still lets the open return true; the message goes to sInfo and the
        // earlier A1 is gone.
        Assert.True(cOpen.OpenWorkSpacePcs(sFolder, "pcs", ref sInfo));
        Assert.Equal("坐标系文件读取异常!", sInfo);
        Assert.False(cOpen.cPcsManageData.IsExist("A1"));
        Directory.Delete(sFolder, true);
    }

    [Fact]
    public void Views_ReplaceByNameAndCopy()
    {
        CViewList cViews = new CViewList();
        // A null view is rejected with -1.
        Assert.Equal(-1, cViews.AddView(null));
        cViews.AddView(new CViewData("V1", "A1", new CCamera(), new List<string>(), false));
        // A second view with the same name replaces the first, leaving one entry.
        cViews.AddView(new CViewData("V1", "B1", new CCamera(), new List<string>(), false));
        Assert.Single(cViews.GetViewList());
        Assert.Equal("B1", cViews.GetView("V1").sPcsName);
        // View names are matched case-sensitively.
        Assert.Null(cViews.GetView("v1"));
        cViews.GetView("V1").cCamera.dFieldHeight = 999;
        // GetView hands out a copy: the 999 written to it is not kept and the stored camera still
        // reads 0.
        Assert.Equal(0, cViews.GetView("V1").cCamera.dFieldHeight);
        CCadData cCopy = new CCadData() { cListView = cViews }.Copy();
        // Clearing the original list after Copy leaves the copy's view intact.
        cViews.ReSet();
        Assert.Equal("B1", cCopy.cListView.GetView("V1").sPcsName);
    }

    [Fact]
    public void RecentWorkSpaces_KeepOnePerPathNewestFirst()
    {
        // The path splits from the end: "Proj" is the name, "Fold" the folder and "D:\W" what lies
        // before.
        CRencentWorkSpace cEntry = new CRencentWorkSpace("D:\\W\\Fold\\Proj");
        Assert.Equal("Proj", cEntry.sProName);
        Assert.Equal("Fold", cEntry.sProFolderName);
        Assert.Equal("D:\\W", cEntry.sProFolderPath);
        CRencentWorkSpace cParts = new CRencentWorkSpace("D:\\W", "Fold", "Proj");
        Assert.Equal(cEntry.sFullPath, cParts.sFullPath);
        Assert.Equal("D:\\W", cParts.sProFolderPath);
        Assert.Equal("D:\\W\\Fold", cParts.sShowPath);

        CRentWorkSpaceList cList = new CRentWorkSpaceList();
        cList.Insert("D:\\W\\A\\P1");
        cList.Insert("D:\\W\\B\\P2");
        // Paths are compared case-insensitively, so re-inserting P1 in lower case moves it to the
        // front instead of adding a third entry.
        cList.Insert("d:\\w\\a\\p1");
        Assert.Equal(2, cList.cRencentWorkSpacesList.Count);
        Assert.Equal(0, cList.Index("D:\\W\\A\\P1"));
        // Even with 5 as the first argument the new path ends up at index 0.
        cList.Add(5, "D:\\W\\C\\P3");
        Assert.Equal(0, cList.Index("D:\\W\\C\\P3"));
        cList.DelOld(new CRencentWorkSpace("D:\\W\\B\\P2"));
        Assert.Equal(-1, cList.Index("D:\\W\\B\\P2"));

        string sFolder = TestEnv.NewFolder();
        string sProject = sFolder + "\\ws\\Proj";
        Directory.CreateDirectory(Path.Combine(sFolder, "ws", "Proj"));
        cList.Insert(sProject);
        // Del also deletes the project folder from disk; a second call finds nothing and returns
        // false.
        Assert.True(cList.Del(sProject));
        Assert.False(Directory.Exists(Path.Combine(sFolder, "ws", "Proj")));
        Assert.False(cList.Del(sProject));
        Directory.Delete(sFolder, true);
    }

    [Fact]
    public void PlanSolutions_WriteAndReadBack()
    {
        string sFolder = TestEnv.NewFolder();
        CPlnSol cSol = new CPlnSol() { sPlnSolPath = sFolder, sPlnSolName = "Plan.A.PlnSol" };
        CModulInfo cModul = new CModulInfo() { sPartName = "E1" };
        CModulData cData = new CModulData() { dSparkNor = 0.1, dSparkAct = 0.13 };
        cData.Assis();
        cModul.lResultDataList.Add(cData);
        cSol.lModulInfo.Add(cModul);
        Assert.True(cSol.WriteData());
        // WriteSolFile returns 0 on success and writes the solution file into the sol subfolder.
        Assert.Equal(0, cSol.WriteSolFile(sFolder + "\\sol", cSol.sPlnSolName));

        CPlnSol cRead = new CPlnSol();
        // Reading the solution file restores the data path and name that ReadData later uses.
        Assert.Equal(0, cRead.ReadSolFile(sFolder + "\\sol\\Plan.A.PlnSol"));
        Assert.Equal(sFolder, cRead.sPlnSolPath);
        Assert.Equal("Plan.A.PlnSol", cRead.sPlnSolName);
        Assert.True(cRead.ReadData());
        Assert.Equal("E1", cRead.lModulInfo[0].sPartName);
        // For these spark values the test expects the result flag to be false.
        Assert.False(cRead.lModulInfo[0].lResultDataList[0].bOk);
        // A missing solution file gives -1.
        Assert.Equal(-1, cRead.ReadSolFile(sFolder + "\\none.PlnSol"));

        cRead.sPlnSolName = "New";
        // ReadData under a name with no data still returns true, leaving the module list empty.
        Assert.True(cRead.ReadData());
        Assert.Empty(cRead.lModulInfo);
        Directory.Delete(sFolder, true);
    }
}
