/*
 * Checks the inspection program model through its public calls. It covers the step catalogue and
 * its names in the current language, and the group and node tree with the commands attached to its
 * nodes. It also covers the text of motion, probe and safe-plane commands, panel data written in
 * its GetObjectData key layout, and the safety plane list. The catalogue test changes the shared
 * language through CPubData and calls TestEnv.Start at both ends. The panel test writes through
 * the VersionedLayout surrogate but reads with a plain BinaryFormatter, so each type's own load
 * path must understand the written keys.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CodeData;
using Inspect_Model;
using Xunit;

// Writes an object in the key layout of its own GetObjectData, as the program's saved files are.
class VersionedLayout : ISerializationSurrogate
{
    /// <summary>
    /// Looks up the public GetObjectData of the object's runtime type by reflection and lets it
    /// fill info, so the stream holds exactly the keys that method writes.
    /// </summary>
    public void GetObjectData(object cObj, SerializationInfo info, StreamingContext context)
    {
        cObj.GetType().GetMethod("GetObjectData").Invoke(cObj, new object[] { info, context });
    }

    /// <summary>
    /// The test reads with a formatter that has no selector, so this path is not taken there.
    /// </summary>
    public object SetObjectData(object cObj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
    {
        return null;
    }
}

public class ProgramTests
{
    [Fact]
    public void StepCatalogue_NamedInTheCurrentLanguage()
    {
        // After TestEnv.Start the GoTo step carries its built-in name, which the later zh_TC check
        // expects again.
        TestEnv.Start();
        Assert.Equal("移动点", new CProData().GetProData(enumProgNodeType.GoTo).sName);

        // A new catalogue is built after the switch; it gives English names for both GoTo and
        // GoToPar.
        CPubData.SetCurLanguage(enumLanuage.en_US);
        CProData cEnglish = new CProData();
        CProDataBase cGoTo = cEnglish.GetProData(enumProgNodeType.GoTo);
        Assert.Equal("Move Point", cGoTo.sName);
        Assert.Equal("Motion Parameters", cEnglish.GetProData(enumProgNodeType.GoToPar).sName);
        // GetProg names the node from sName followed by iCount with no separator, so with iCount 3
        // "Move Point" becomes "Move Point3", and the node keeps the step's type.
        cGoTo.iCount = 3;
        CProgNodeData cNode = cGoTo.GetProg();
        Assert.Equal("Move Point3", cNode.Name);
        Assert.Equal(enumProgNodeType.GoTo, cNode.eNodeType);
        // Copy keeps the name the step was built with.
        Assert.Equal("Move Point", cGoTo.Copy().sName);

        // a language without a resource keeps the built-in texts; with bIsWriteXml they are written for translators
        CPubData.SetCurLanguage(enumLanuage.zh_TC);
        // The resource sits in a Language folder under the base directory; it must be absent at
        // this point, and the test deletes it again at the end.
        string sFile = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Language", "zh_TC.xml");
        Assert.Equal("移动点", new CProData().GetProData(enumProgNodeType.GoTo).sName);
        Assert.False(File.Exists(sFile));
        // Merely constructing a catalogue with the flag on writes zh_TC.xml as Key/Value entries,
        // here key NGoTo with the built-in value. The flag is cleared straight after so later
        // catalogues don't write the file again.
        CPubData.bIsWriteXml = true;
        new CProData();
        CPubData.bIsWriteXml = false;
        Assert.Contains("Key=\"NGoTo\" Value=\"移动点\"", File.ReadAllText(sFile));
        // Editing the value in the file shows it is read back: the next catalogue reports the
        // edited name.
        File.WriteAllText(sFile, File.ReadAllText(sFile).Replace("Value=\"移动点\"", "Value=\"移動點\""));
        Assert.Equal("移動點", new CProData().GetProData(enumProgNodeType.GoTo).sName);
        // Removing the file lets later runs find zh_TC without a resource, as the check above
        // requires.
        File.Delete(sFile);
        TestEnv.Start();
    }

    [Fact]
    public void ProgramTree_GroupsNodesAndCommands()
    {
        // Builds two groups and checks lookups, insertion order, duplicate handling and deletion
        // by name.
        CProGroupList cTree = new CProGroupList();
        CProGroupBase cGroup = new CProGroupBase() { gName = "G1" };
        cTree.Add(cGroup);
        cTree.Add(new CProGroupBase() { gName = "G2" });
        // Find matches the group name after trimming the spaces around it.
        Assert.Same(cGroup, cTree.Find(" G1 "));
        // Insertion fails for a group that doesn't exist. With an index, the node goes to that
        // position, so N0 lands before N1.
        Assert.True(cTree.InsertHasCreateNode("G1", new CProgNodeData() { Name = "N1" }));
        Assert.True(cTree.InsertHasCreateNode("G1", new CProgNodeData() { Name = "N0" }, 0));
        Assert.False(cTree.InsertHasCreateNode("G9", new CProgNodeData() { Name = "N9" }));
        // Adding N2 twice after N0 keeps a single N2, leaving the order N0, N2, N1. That order is
        // why N2 has index 1 and GetNode(0, 2) returns N1.
        cGroup.AddProgNode(new CProgNodeData() { Name = "N2" }, "N0", "N2");
        cGroup.AddProgNode(new CProgNodeData() { Name = "N2" }, "N0", "N2");
        Assert.Equal(3, cGroup.cProgramNodes.Count);
        Assert.Equal(1, cTree.GetNodeIndex("G1", "N2"));
        // A node inserted through the tree knows the name of its group.
        Assert.Equal("G1", cTree.GetNode("G1", "N1").sGroupName);
        Assert.Equal("N1", cTree.GetNode(0, 2).Name);
        Assert.Equal("G1", cTree.GetGroupByFirstNode("N2"));

        CProgNodeData cNode = cTree.GetNode("G1", "N1");
        // One KG_OFFSET item with a cell X = 1 goes onto N1. ConverToCmdByIndex(2), N1's index,
        // then turns the node's items into Cmds, taking sItemCmd as the command text.
        CProgramItem cItem = new CProgramItem() { eKeyType = eMsKey.KG_OFFSET, sItemCmd = "OFFSET(\"P\", \"X\")" };
        cItem.cCellList.Add(new CProgramCell("X", "1", (enumProgCellType)0, (enumProgCellMode)0, null));
        cNode.ItemList.Add(cItem);
        cGroup.ConverToCmdByIndex(2);
        Assert.Equal("OFFSET(\"P\", \"X\")", cNode.Cmds[0].sCmd);
        // ModifyCmd changes a command only when one with that key exists; KG_ALIGN has none, so it
        // returns false.
        Assert.True(cNode.ModifyCmd(eMsKey.KG_OFFSET, "OFFSET(\"P\", \"Y\")", 0));
        Assert.False(cNode.ModifyCmd(eMsKey.KG_ALIGN, "x", 0));
        List<CProgramCell> cCells = null;
        // GetItem fills the ref list with the item's cells, and GetNode(key, 0) gives the first
        // cell, whose sData is "1".
        Assert.True(cNode.GetItem(eMsKey.KG_OFFSET, ref cCells));
        Assert.Equal("1", cNode.GetNode(eMsKey.KG_OFFSET, 0).sData);
        // The clone has its own Cmds list: clearing it leaves the original's single command.
        CProgNodeData cClone = cNode.Clone();
        cClone.Cmds.Clear();
        Assert.Single(cNode.Cmds);

        // A node is deleted by its name alone, without naming its group; deleting G2 leaves one
        // group.
        Assert.True(cTree.DeleteNode("N2"));
        Assert.Equal(-1, cTree.GetNodeIndex("G1", "N2"));
        Assert.True(cTree.DeleteGroup("G2"));
        Assert.Equal(1, cTree.Count);

        CCmdSingleList cCmds = new CCmdSingleList();
        cCmds.Add(new CCmdSingleData(eMsKey.Probe, new List<string> { "A" }));
        cCmds.Add(new CCmdSingleData(eMsKey.eREPORTTABLECONFIG, new List<string> { "B" }));
        // Copy also copies each command's cells list, so writing "C" into the copy leaves "B" in
        // the original. FindCmd returns null for a key that isn't there.
        CCmdSingleList cCopy = cCmds.Copy();
        cCopy[1].cells[0] = "C";
        Assert.Equal("B", cCmds.FindCmd(eMsKey.eREPORTTABLECONFIG).cells[0]);
        Assert.Null(cCmds.FindCmd(eMsKey.KG_ALIGN));
    }

    [Fact]
    public void MotionProbeAndSafePlaneCommands()
    {
        // sCmdType picks the command. Empty gives GOTO, TOUCH gives TOUCHTO, and TOUCHIJK gives
        // TOUCH-VEC with a default direction of 0,0,1. PROBE quotes sDetail in SET-PROBE-ANGLE,
        // and an unlisted type such as MOVE gives an empty string. Coordinates get four decimals
        // and direction components six.
        Assert.Equal("GOTO(1.0000,2.0000,3.0000)", new CPartData(1, 2, 3, "").TransferToCmd());
        Assert.Equal("TOUCHTO(1.0000,2.0000,3.0000)", new CPartData(1, 2, 3, "TOUCH").TransferToCmd());
        Assert.Equal("TOUCH-VEC(1.0000,2.0000,3.0000,0.000000,0.000000,1.000000)", new CPartData(1, 2, 3, "TOUCHIJK").TransferToCmd());
        Assert.Equal("SET-PROBE-ANGLE(\"T1A0B0\")", new CPartData() { sCmdType = "PROBE", sDetail = "T1A0B0" }.TransferToCmd());
        Assert.Equal("", new CPartData(1, 2, 3, "MOVE").TransferToCmd());
        // a comma decimal separator stays out of the argument lists
        CultureInfo cCulture = Thread.CurrentThread.CurrentCulture;
        // Under de-DE a plain ToString would print 1,5000, so the expected 1.5000 shows that the
        // formatting here ignores the thread culture.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal("TOUCH-VEC(1.5000,2.0000,3.0000,0.000000,0.000000,1.000000)", new CPartData(1.5, 2, 3, "TOUCHIJK").TransferToCmd());
            Assert.Equal("GOTOPAR(30.000,60.000)", new CGoToPar().GenCmd());
        }
        finally
        {
            // Restoring in finally keeps a failing assertion from leaving de-DE on the thread for
            // other tests.
            Thread.CurrentThread.CurrentCulture = cCulture;
        }

        // Default parameter objects print with three decimals: two values for GoToPar and six for
        // PtMeasPar. CPlyComp writes its mode and value as one quoted "Mode#value" argument.
        Assert.Equal("GOTOPAR(30.000,60.000)", new CGoToPar().GenCmd());
        Assert.Equal("PTMEASPAR(5.000,10.000,2.000,2.000,10.000,2.000)", new CPtMeasPar().GenCmd());
        Assert.Equal("STR-CMD(\"MEA-PLY\",\"Nor#0.500\")", new CPlyComp() { eMode = enumPlyMode.Nor, dValue = 0.5 }.GetCmd());

        // A new safe plane has no name and yields no command.
        CSaftPlaneData cSafe = new CSaftPlaneData();
        Assert.Equal("", cSafe.GetCmd());
        // After SetData the name and mode appear in the command, and the direction's K reads 1.
        cSafe.SetData("Top", (int)enumSaftPlaneUsingMode.Both, 0, 0, 50, 0, 0, 2);
        Assert.Equal(1, cSafe.cVec.K);
        Assert.Equal("GOTO-SAFE-PLANE(\"Top\",\"Both\")", cSafe.GetCmd());
        // A name of only spaces counts as no name, so again no command.
        cSafe.sSaftPlaneName = "   ";
        Assert.Equal("", cSafe.GetCmd());
    }

    [Fact]
    public void PanelData_OpensTheVersionedLayout()
    {
        // Both objects are written through VersionedLayout and then read by a formatter without
        // surrogates. The flags and numbers coming back show that each type's load path reads the
        // GetObjectData keys.
        StreamingContext cContext = new StreamingContext(StreamingContextStates.All);
        SurrogateSelector cSelector = new SurrogateSelector();
        cSelector.AddSurrogate(typeof(CImplementData), cContext, new VersionedLayout());
        cSelector.AddSurrogate(typeof(CGraphData), cContext, new VersionedLayout());
        MemoryStream cStream = new MemoryStream();
        new BinaryFormatter(cSelector, cContext).Serialize(cStream, new object[] { new CImplementData() { bAutoMove = true, dCrossNum = 3 }, new CGraphData() { bDepth = true, dMaterialThick = 2 } });
        // Rewinds the stream so Deserialize starts at the data just written.
        cStream.Position = 0;
        object[] cRead = (object[])new BinaryFormatter().Deserialize(cStream);
        Assert.True(((CImplementData)cRead[0]).bAutoMove);
        Assert.Equal(3, ((CImplementData)cRead[0]).dCrossNum);
        Assert.True(((CGraphData)cRead[1]).bDepth);
        Assert.Equal(2, ((CGraphData)cRead[1]).dMaterialThick);
    }

    [Fact]
    public void SafetyPlanes_AddReplaceActivateAndProject()
    {
        // Names compare without case, so "TOP" replaces "Top" and only two planes remain.
        CSaftyPlaneList cList = new CSaftyPlaneList();
        cList.AddSaftyPlane(new CSaftyPlane(new CPnt(0, 0, 100), new CVec(0, 0, 1), "Top", 5, false));
        cList.AddSaftyPlane(new CSaftyPlane(new CPnt(0, 0, 90), new CVec(0, 0, 1), "TOP", 0, false));
        cList.AddSaftyPlane(new CSaftyPlane(new CPnt(200, 0, 0), new CVec(2, 0, 0), "Right", 0, false));
        Assert.Equal(2, cList.Count());
        // Lookup trims and ignores case, so " top " finds the replacing plane at Z 90.
        Assert.Equal(90, cList.GetSaftyPlane(" top ").cPnt.Z);
        // The plane handed back doesn't share its point with the stored one: setting X to 0 leaves
        // 200 in the list.
        cList.GetSaftyPlane("Right").cPnt.X = 0;
        Assert.Equal(200, cList.GetSaftyPlane("Right").cPnt.X);

        // The active name is matched the same way, so "Top" finds the stored "TOP". Copy carries
        // over the active name and the offset.
        cList.sActiveSf = "Top";
        Assert.Equal("TOP", cList.GetActiveSaftyPlane().sName);
        cList.cOffset = new CPnt(1, 2, 3);
        CSaftyPlaneList cCopy = cList.Copy();
        Assert.Equal("TOP", cCopy.GetActiveSaftyPlane().sName);
        Assert.Equal(2, cCopy.cOffset.Y);
        cList.SetMainAxisSaftyPlan("Right");
        Assert.Equal("Right", cList.GetMainAxisSaftyPlane().sName);

        // Right passes through (200, 0, 0) with normal (2, 0, 0), so projecting (5, 6, 7) gives X
        // 200 with Y unchanged at 6. The lookup ignores case here too.
        CPnt cPnt = new CPnt(5, 6, 7);
        Assert.True(cList.GetToSaftyPlane("right", ref cPnt));
        Assert.Equal(200, cPnt.X, 12);
        Assert.Equal(6, cPnt.Y, 12);
        Assert.False(cList.GetToSaftyPlane("none", ref cPnt));

        // Low takes TOP's place, but sActiveSf still says "Top", so no active plane is found.
        cList.Replace(new CSaftyPlane(new CPnt(0, 0, 80), new CVec(0, 0, 1), "Low", 0, false), "TOP");
        Assert.Null(cList.GetActiveSaftyPlane());
        // Unlike the lookups, deletion compares case: "low" fails and "Low" succeeds.
        Assert.False(cList.DelSafePlane("low"));
        Assert.True(cList.DelSafePlane("Low"));
        Assert.Equal(1, cList.Count());
    }
}
