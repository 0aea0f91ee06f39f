/*
 * Tests settings and user data. Hot key combinations are read from key events and mapped to
 * functions through the shared CPubData.cFormStyle, and the test also covers hand-pendant keys. It
 * checks the default toolbar set with sorting and copying, function permissions per user level,
 * and users with encoded passwords. It also saves and opens these settings under a project folder.
 * ForeignUsers and ForeignFormStyle are subclasses declared in the test assembly. Saving one
 * succeeds, but opening that file afterwards returns false and leaves it on disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Inspect_Model;
using Xunit;

// Types from outside the library: a file that holds one is refused when it is opened.
[Serializable] class ForeignUsers : CUsers { public ForeignUsers() { } protected ForeignUsers(SerializationInfo i, StreamingContext c) : base(i, c) { } }
[Serializable] class ForeignFormStyle : CFormStyle { public ForeignFormStyle() { } protected ForeignFormStyle(SerializationInfo i, StreamingContext c) : base(i, c) { } }

public class SettingsTests
{
    /// <summary>
    /// Builds a key set in the order given, for comparison with sets read from key events.
    /// </summary>
    static CHKKeysBase Keys_(params Keys[] eKeys)
    {
        CHKKeysBase cKeys = new CHKKeysBase();
        foreach (Keys eKey in eKeys) cKeys.Add(eKey);
        return cKeys;
    }

    [Fact]
    public void HotKeys_ReadCombinationsAndFindTheirFunction()
    {
        CHKKeysBase cHK = null;
        StringBuilder sDis = null;
        // A key event is split into its keys and a display text: Control with F2 shows as
        // "Ctrl+F2", and Alt with D5 as "Alt+5", where the digit key shows as the digit.
        Assert.True(HotKey.GetComKeysValue(new KeyEventArgs(Keys.Control | Keys.F2), ref cHK, ref sDis));
        Assert.Equal("Ctrl+F2", sDis.ToString());
        Assert.True(cHK.IsSameHotkeys(Keys_(Keys.F2, Keys.Control)));
        Assert.True(HotKey.GetComKeysValue(new KeyEventArgs(Keys.Alt | Keys.D5), ref cHK, ref sDis));
        Assert.Equal("Alt+5", sDis.ToString());
        // A function key alone is accepted; a letter alone, or Shift with a digit, is refused.
        Assert.True(HotKey.GetComKeysValue(new KeyEventArgs(Keys.F7), ref cHK, ref sDis));
        Assert.False(HotKey.GetComKeysValue(new KeyEventArgs(Keys.A), ref cHK, ref sDis));
        Assert.False(HotKey.GetComKeysValue(new KeyEventArgs(Keys.Shift | Keys.D5), ref cHK, ref sDis));

        // GetFunction searches CPubData.cFormStyle, so a fresh style is installed here and set
        // back to null at the end of the test.
        CPubData.cFormStyle = new CFormStyle();
        CHotKeysList cList = CPubData.cFormStyle.cHotKeys;
        // A call with an empty fourth argument and no keys adds nothing and returns false.
        Assert.False(cList.AddSingleFun("Main", "主界面", "Save", "", null));
        Assert.True(cList.AddSingleFun("Main", "主界面", "Save", "保存", new List<CHKKeysBase> { Keys_(Keys.Control, Keys.S) }));
        Assert.Equal("Save", HotKey.GetFunction(new KeyEventArgs(Keys.Control | Keys.S)).sFunctionName);
        Assert.Null(HotKey.GetFunction(new KeyEventArgs(Keys.Control | Keys.Q)));

        // the same function again takes the new keys instead of adding a line
        Assert.True(cList.AddSingleFun("Main", "Main window", "Save", "保存", new List<CHKKeysBase> { Keys_(Keys.Control, Keys.Q) }));
        // The list still has one line. Ctrl+Q now finds Save and Ctrl+S finds nothing, while the
        // module text from the first call still resolves to "Main".
        Assert.Equal(1, cList.Count);
        Assert.Equal("Save", HotKey.GetFunction(new KeyEventArgs(Keys.Control | Keys.Q)).sFunctionName);
        Assert.Null(cList.GetSingleFun(Keys_(Keys.Control, Keys.S)));
        Assert.Equal("Main", cList.GetModuleType("主界面"));
        Assert.Equal(new List<string> { "保存" }, cList.GetFunNameByModule("主界面"));
        CPubData.cFormStyle = null;
    }

    [Fact]
    public void PendantKeys_OnePerButtonAndUpdatedByName()
    {
        // A pendant button gets one line, named KeyFuncF5 or KeyFuncF6, in the HandOperator
        // module. Its key is held with Alt, Ctrl and Shift.
        CHotKeysList cList = new CHotKeysList();
        cList.SetHandOperatorFunHotKeys(enumHandOperatorType.Fun_F5, Keys.F5);
        cList.SetHandOperatorFunHotKeys(enumHandOperatorType.Fun_F6, Keys.F6);
        // Repeating F6 or passing F8 for the same button adds no line, so two remain, and the F6
        // line still holds the F6 combination.
        cList.SetHandOperatorFunHotKeys(enumHandOperatorType.Fun_F6, Keys.F6);
        cList.SetHandOperatorFunHotKeys(enumHandOperatorType.Fun_F6, Keys.F8);
        Assert.Equal(2, cList.Count);
        Assert.True(cList.GetSingleFunByName("KeyFuncF6").FindSameHotkeys(Keys_(Keys.Alt, Keys.Control, Keys.Shift, Keys.F6)));
        Assert.Equal("KeyFuncF6", cList.GetSingleFun("测头2").sFunctionName);
        Assert.Equal("KeyFuncF5", cList.GetSingleFun("测头1").sFunctionName);
        Assert.Equal("HandOperator", cList.GetSingleFun("HandOperator", "KeyFuncF6").sModuleName);

        // With the last argument true the button's keys are replaced: only F9 with the three
        // modifiers remains, shown as "Alt+Ctrl+Shift+F9".
        cList.SetHandOperatorFunHotKeys(enumHandOperatorType.Fun_F6, Keys.F9, true);
        CLineKeysBase cLine = cList.GetSingleFunByName("KeyFuncF6");
        Assert.Single(cLine.cHKeys);
        Assert.True(cLine.FindSameHotkeys(Keys_(Keys.Alt, Keys.Control, Keys.Shift, Keys.F9)));
        Assert.Equal("Alt+Ctrl+Shift+F9", cLine.cHKeys[0].GetDisValue());
    }

    [Fact]
    public void Toolbars_DefaultsFindAndSort()
    {
        // A new list holds nine default tools and none of type Nu.
        CToolStripList cTools = new CToolStripList();
        Assert.Equal(9, cTools.Count);
        Assert.Null(cTools.Find(enumToolStripType.Nu));
        // Adding an AutoTool takes the default one's place, so the count stays nine, and the
        // subclass is kept.
        cTools.Add(new CAutoToolStrip() { toolType = enumToolStripType.AutoTool });
        CToolStripBase cAuto = cTools.Find(enumToolStripType.AutoTool);
        Assert.Equal(9, cTools.Count);
        Assert.IsType<CAutoToolStrip>(cAuto);
        // After PcsTool is deleted, Find puts it back with DefLoc 0, which takes the count from
        // eight to nine again.
        cTools.DeleteTool(enumToolStripType.PcsTool);
        Assert.Equal(8, cTools.Count);
        Assert.Equal(0, cTools.Find(enumToolStripType.PcsTool).DefLoc);
        Assert.Equal(9, cTools.Count);

        // The seven other tools sit on row 1, and ConTool at (1, 0) and ManTool at (5, 0) on row
        // 0. Sorting puts row 0 first and orders it by X, so ConTool and then ManTool lead.
        cTools.Find(enumToolStripType.ManTool).Loc = new Point(5, 0);
        cTools.Find(enumToolStripType.ConTool).Loc = new Point(1, 0);
        foreach (enumToolStripType eType in new[] { enumToolStripType.AutoTool, enumToolStripType.LocTolTool, enumToolStripType.ShapeTool, enumToolStripType.PcsTool, enumToolStripType.WorkPlnTool, enumToolStripType.MeasureTool, enumToolStripType.AngleDisTool })
            cTools.Find(eType).Loc = new Point(0, 1);
        cTools.SortToolStrip();
        Assert.Equal(enumToolStripType.ConTool, cTools[0].toolType);
        Assert.Equal(enumToolStripType.ManTool, cTools[1].toolType);

        // a copy has tools of its own
        CToolStripList cCopy = new CToolStripList();
        // The copy keeps each tool's subclass and location.
        cTools.CopyTo(cCopy);
        cCopy.Find(enumToolStripType.ManTool).Visible = false;
        Assert.True(cTools.Find(enumToolStripType.ManTool).Visible);
        Assert.IsType<CAutoToolStrip>(cCopy.Find(enumToolStripType.AutoTool));
        Assert.Equal(new Point(5, 0), cCopy.Find(enumToolStripType.ManTool).Loc);
    }

    [Fact]
    public void Permissions_SetByBranchAndSavedPerUserLevel()
    {
        string sFolder = TestEnv.NewFolder();
        Directory.CreateDirectory(Path.Combine(sFolder, "Proj"));
        CAllUserFunList cAll = new CAllUserFunList();
        CUserFunctionList cFuns = cAll.GetUserFuncitonList(enumUserLevel.Manager);
        cFuns.Add(new CFunction(0, "File", "文件", ""));
        cFuns.Add(new CFunction(1, "Save", "保存", "File"));
        cFuns.Add(new CFunction(2, "SaveAs", "另存为", "Save"));
        cFuns.Add(new CFunction(0, "Help", "帮助", ""));
        // The branch follows parent names from File to Save to SaveAs. SaveAs is therefore
        // switched off as well, while Help, outside the branch, stays usable.
        Assert.True(cFuns.SetSomeFunctionsUsable("File", enumFunUseState.NotUse));
        Assert.Equal(enumFunUseState.NotUse, cFuns.GetTheFunction("SaveAs").FunUseState);
        Assert.Equal(enumFunUseState.Use, cFuns.GetTheFunction("Help").FunUseState);
        // An empty branch name changes nothing and returns false.
        Assert.False(cFuns.SetSomeFunctionsUsable("", enumFunUseState.Use));

        // The list is saved under the project folder. Opening it into a list made for NormalUser
        // takes the saved level Manager and all four functions, and a missing project gives false.
        Assert.True(cFuns.SaveUser(sFolder, "Proj"));
        CUserFunctionList cOpen = new CUserFunctionList(enumUserLevel.NormalUser);
        Assert.True(cOpen.IserOpen(sFolder, "Proj"));
        Assert.Equal(enumUserLevel.Manager, cOpen.eUserLevel);
        Assert.Equal(4, cOpen.Count);
        Assert.Equal(enumFunUseState.NotUse, cOpen.GetTheFunction("Save").FunUseState);
        Assert.False(cOpen.IserOpen(sFolder, "None"));

        // The all-levels list starts with three levels, and adding a level that exists doesn't add
        // a fourth. Copy keeps the four Manager functions.
        Assert.Equal(3, cAll.Count);
        cAll.Add(new CUserFunctionList(enumUserLevel.Manager));
        Assert.Equal(3, cAll.Count);
        Assert.Equal(4, cAll.Copy().GetUserFuncitonList(enumUserLevel.Manager).Count);
        Directory.Delete(sFolder, true);
    }

    [Fact]
    public void Users_PasswordsAndSave()
    {
        string sFolder = TestEnv.NewFolder();
        Directory.CreateDirectory(Path.Combine(sFolder, "Proj"));
        // Encrypt gives text different from the input, and Decrypt turns it back into "s3cret".
        string sCode = CPubData.MD5Encrypt("s3cret");
        Assert.NotEqual("s3cret", sCode);
        Assert.Equal("s3cret", CPubData.MD5Decrypt(sCode));

        CUserManager cManager = new CUserManager();
        // A new manager holds an Admin user whose stored password is the encoded sTopDefPassword.
        Assert.Equal(CPubData.MD5Encrypt(CUserManager.sTopDefPassword), cManager.GetUser("Admin").sPassword);
        Assert.True(cManager.Users.Add(new CUserBase() { sUsername = "op", eUserLevel = enumUserLevel.NormalUser, sPassword = sCode }));
        // Users are unique by name, so a second "op" is refused.
        Assert.False(cManager.Users.Add(new CUserBase() { sUsername = "op" }));
        cManager.Users.Add(new CUserBase() { sUsername = "lead", eUserLevel = enumUserLevel.Manager });
        // Among Admin, op and lead, SuperManger manages two users and Manager one.
        Assert.Equal(2, cManager.Users.GetTheManageUsers(enumUserLevel.SuperManger).Count);
        Assert.Equal(1, cManager.Users.GetTheManageUsers(enumUserLevel.Manager).Count);
        // The current user and a NormalUser function are set before saving, so opening can show
        // both come back with the users.
        cManager.Users.UserBase = cManager.GetUser("op");
        cManager.AllUserFunList.GetUserFuncitonList(enumUserLevel.NormalUser).Add(new CFunction(0, "Run", "运行", ""));
        Assert.True(cManager.IserSave(sFolder, "Proj"));

        CUserManager cOpen = new CUserManager();
        Assert.True(cOpen.IserOpen(sFolder, "Proj"));
        // Three users are read back; op's password is still stored encoded, and op is again the
        // current user.
        Assert.Equal(3, cOpen.Users.Count);
        Assert.Equal(CPubData.MD5Encrypt("s3cret"), cOpen.GetUser("op").sPassword);
        Assert.Equal("op", cOpen.Users.UserBase.sUsername);
        Assert.Equal("Run", cOpen.AllUserFunList.GetUserFuncitonList(enumUserLevel.NormalUser)[0].Name);
        // Removing the current user also clears UserBase.
        Assert.True(cOpen.Users.RemoveByName("op"));
        Assert.Null(cOpen.Users.UserBase);

        // a file that can't be read, or holds a type from outside the library, is refused and kept
        cManager.Users = new ForeignUsers();
        // Saving a ForeignUsers list succeeds, but opening it afterwards fails, and so does
        // opening a file overwritten with plain text.
        Assert.True(cManager.IserSave(sFolder, "Proj"));
        Assert.False(cOpen.IserOpen(sFolder, "Proj"));
        File.WriteAllText(Path.Combine(sFolder, "Proj", CUserManager.sCurrentVersionName), "broken");
        Assert.False(cOpen.IserOpen(sFolder, "Proj"));
        Assert.True(File.Exists(Path.Combine(sFolder, "Proj", CUserManager.sCurrentVersionName)));
        Directory.Delete(sFolder, true);
    }

    [Fact]
    public void FormStyle_SavedAndOpenedWithoutDoublingHotKeys()
    {
        string sFolder = TestEnv.NewFolder();
        Directory.CreateDirectory(Path.Combine(sFolder, "Proj"));
        // A hot key, a hidden PcsTool and its DefLoc of 3 are saved so the opened style can be
        // compared with them.
        CFormStyle cStyle = new CFormStyle() { bShowStateInfo = true };
        cStyle.cHotKeys.AddSingleFun("Main", "主界面", "Save", "保存", new List<CHKKeysBase> { Keys_(Keys.Control, Keys.S) });
        cStyle.cToolStripList.Find(enumToolStripType.PcsTool).Visible = false;
        cStyle.cToolStripList.Find(enumToolStripType.PcsTool).DefLoc = 3;
        Assert.True(cStyle.IserSave(sFolder, "Proj"));

        // Before opening, Save is given Ctrl+Q. After two opens there is still one line, and
        // Ctrl+S finds it.
        CFormStyle cOpen = new CFormStyle();
        cOpen.cHotKeys.AddSingleFun("Main", "主界面", "Save", "保存", new List<CHKKeysBase> { Keys_(Keys.Control, Keys.Q) });
        Assert.True(cOpen.IserOpen(sFolder, "Proj"));
        Assert.True(cOpen.IserOpen(sFolder, "Proj"));
        Assert.True(cOpen.bShowStateInfo);
        Assert.Equal(1, cOpen.cHotKeys.Count);
        Assert.NotNull(cOpen.cHotKeys.GetSingleFun(Keys_(Keys.Control, Keys.S)));
        // Toolbar visibility and DefLoc come back from the file, and a missing project gives
        // false.
        Assert.False(cOpen.cToolStripList.Find(enumToolStripType.PcsTool).Visible);
        Assert.Equal(3, cOpen.cToolStripList.Find(enumToolStripType.PcsTool).DefLoc);
        Assert.False(new CFormStyle().IserOpen(sFolder, "None"));

        // Saving the foreign subclass succeeds, but opening that file fails, and it stays under
        // the project folder.
        Assert.True(new ForeignFormStyle().IserSave(sFolder, "Proj"));
        Assert.False(cOpen.IserOpen(sFolder, "Proj"));
        Assert.True(File.Exists(Path.Combine(sFolder, "Proj", CFormStyle.sCurrentVersionName)));
        Directory.Delete(sFolder, true);
    }
}
