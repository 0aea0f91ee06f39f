/*
 * Tests CPubData's static settings and helpers. These include the start-up language read from a
 * saved file, unit and angle conversion and display, number parsing, the offset axes allowed per
 * feature kind, drag rules, in-use file checks, folder cleanup by extension, and the log. The
 * language and log tests run through TestEnv.RunInHostDomain because they use files under the
 * application base folder. They switch bIsWriteXml and bWriteLog off again before returning.
 */
using System;
using System.IO;
using CoordSystem;
using Inspect_Model;
using Xunit;

public class PubDataTests
{
    [Fact]
    public void Language_StartsFromTheSavedChoice()
    {
        TestEnv.RunInHostDomain(LanguageStart);
    }

    static void LanguageStart()
    {
        // Deleting the saved choice first makes the load below start from nothing.
        string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempFolder", "InspectLan.lan");
        if (File.Exists(sFile)) File.Delete(sFile);
        // With no saved file, the language set just before is ignored: loading falls back to zh_CN
        // and writes it as the file's first line.
        CPubData.SetCurLanguage(enumLanuage.en_US);
        CPubData.LoadCurLanguage();
        Assert.Equal(enumLanuage.zh_CN, CPubData.GetCurrentLanguage());
        Assert.Equal("zh_CN", File.ReadAllLines(sFile)[0]);

        // The first line names the language and the second sets bIsWriteXml. Loading applies both
        // and passes the language on to LanguageInterface.
        File.WriteAllText(sFile, "en_US\ntrue\n");
        CPubData.LoadCurLanguage();
        Assert.Equal(enumLanuage.en_US, CPubData.GetCurrentLanguage());
        Assert.Equal("en_US", CPubData.LanguageInterface.CurrentLanguage);
        Assert.True(CPubData.bIsWriteXml);
        // The file is removed and the flag cleared so later catalogues don't write translation
        // files.
        File.Delete(sFile);
        CPubData.bIsWriteXml = false;
        TestEnv.Start();
    }

    [Fact]
    public void UnitsAnglesAndParsing()
    {
        // Inch shows four decimals and mm three. One inch converts to 25.4 mm and back, so
        // TUnitToTUnit from inch to mm on 2 gives 50.8.
        CPubData.Unit = enumUnit.inch;
        Assert.Equal("0.0000", CPubData.ShowNumber);
        Assert.Equal(25.4, CPubData.CurUnitToMUnit(1), 12);
        Assert.Equal(1, CPubData.MUnitToCurUnit(25.4), 12);
        CPubData.Unit = enumUnit.mm;
        Assert.Equal("0.000", CPubData.ShowNumber);
        Assert.Equal(2, CPubData.MUnitToCurUnit(2));
        Assert.Equal(50.8, CPubData.TUnitToTUnit(enumUnit.inch, enumUnit.mm, 2), 12);

        // Decimal degrees show three decimals and a degree sign.
        CPubData.AngleUnit = enumAngleMode.DegreeDec;
        Assert.Equal("30.500°", CPubData.ToShowAngleString(30.5));
        // Sexagesimal splits 30.5 into 30° 30′ 0″.
        CPubData.AngleUnit = enumAngleMode.DegreeSex;
        Assert.Equal("30°30′0″", CPubData.ToShowAngleString(30.5));
        // 29.99999 comes out as 30°0′0″, and -0.5 keeps its minus sign although the degree part is
        // 0.
        Assert.Equal("30°0′0″", CPubData.ToShowAngleString(29.99999));
        Assert.Equal("-0°30′0″", CPubData.ToShowAngleString(-0.5));
        CPubData.AngleUnit = enumAngleMode.Radian;
        // In radian mode 180 is shown as 3.142.
        Assert.Equal("3.142", CPubData.ToShowAngleString(180));

        // Text that isn't a number, including an empty string, gives 0.
        Assert.Equal(1.5, CPubData.ToDouble("1.5"));
        Assert.Equal(0, CPubData.ToDouble("abc"));
        Assert.Equal(0, CPubData.ToDouble(""));
        // GetLastNum reads the trailing digits, so "PNT12" gives 12, and gives -1 when there are
        // none.
        Assert.Equal(12, CPubData.GetLastNum("PNT12"));
        Assert.Equal(-1, CPubData.GetLastNum("PNT"));
    }

    [Fact]
    public void OffsetAxesAndDragRules()
    {
        // The Confirm calls refill the same X, Y, Z flags. A space offset along YNeg allows only
        // Y, and a line with Ez and Ex also ends with only Y. A point with Ez and XNeg allows only
        // X, and a circle along Ex allows Y and Z.
        bool[] bOffset = new bool[3];
        CPubData.ConfirmSpaceOffset(enumAxis.YNeg, ref bOffset);
        Assert.Equal(new[] { false, true, false }, bOffset);
        CPubData.ConfirmLineOffset(enumAxis.Ez, enumAxis.Ex, ref bOffset);
        Assert.Equal(new[] { false, true, false }, bOffset);
        CPubData.ConfirmPointOffset(enumAxis.Ez, enumAxis.XNeg, ref bOffset);
        Assert.Equal(new[] { true, false, false }, bOffset);
        CPubData.ConfirmCircleOffset(enumAxis.Ex, ref bOffset);
        Assert.Equal(new[] { false, true, true }, bOffset);
        // ConfirmOffset zeroes each value whose flag is off, so {1, 2, 3} with flags {false, true,
        // true} becomes {0, 2, 3}.
        double[] dOffset = { 1, 2, 3 };
        CPubData.ConfirmOffset(bOffset, ref dOffset);
        Assert.Equal(new double[] { 0, 2, 3 }, dOffset);

        // Cons accepts a point dragged onto a flatness. ToleranceT accepts a plane for flatness
        // but not a circle, and ToleranceGD refuses a line for Trnout.
        Assert.True(CPubData.IsDragEleRight(enumEleContructType.Cons, enumEleType.Flatness, enumEleType.Point));
        Assert.True(CPubData.IsDragEleRight(enumEleContructType.ToleranceT, enumEleType.Flatness, enumEleType.Plane));
        Assert.False(CPubData.IsDragEleRight(enumEleContructType.ToleranceT, enumEleType.Flatness, enumEleType.Circle));
        Assert.False(CPubData.IsDragEleRight(enumEleContructType.ToleranceGD, enumEleType.Trnout, enumEleType.Line));

        // Assis sets bOk by comparing the actual spark value with the nominal 0: -0.02 passes and
        // 0.021 fails.
        CModulData cData = new CModulData() { dSparkNor = 0, dSparkAct = -0.02 };
        cData.Assis();
        Assert.True(cData.bOk);
        cData.dSparkAct = 0.021;
        cData.Assis();
        Assert.False(cData.bOk);
    }

    [Fact]
    public void FilesInUse_FolderCleanupAndLog()
    {
        string sFolder = TestEnv.NewFolder();
        string sFile = Path.Combine(sFolder, "a.txt");
        File.WriteAllText(sFile, "x");
        // An existing file that nobody holds open is not in use, and a missing file is reported as
        // in use.
        Assert.False(CPubData.IsFileInUse(sFile));
        Assert.True(CPubData.IsFileInUse(sFolder + "\\missing.txt"));

        Directory.CreateDirectory(Path.Combine(sFolder, "sub"));
        File.WriteAllText(Path.Combine(sFolder, "sub", "b.txt"), "y");
        File.WriteAllText(Path.Combine(sFolder, "keep.dat"), "z");
        Directory.CreateDirectory(Path.Combine(sFolder, "sub2", "inner"));
        File.WriteAllText(Path.Combine(sFolder, "sub2", "inner", "e.dat"), "w");
        // With an extension, matching files are removed from sub folders as well, and other files
        // stay.
        CPubData.DeleteFolder(sFolder, ".txt");
        Assert.False(File.Exists(sFile));
        Assert.False(File.Exists(Path.Combine(sFolder, "sub", "b.txt")));
        Assert.True(File.Exists(Path.Combine(sFolder, "sub2", "inner", "e.dat")));
        Assert.True(File.Exists(Path.Combine(sFolder, "keep.dat")));
        // Without an extension everything inside goes, but the folder itself stays, so the test
        // deletes it.
        CPubData.DeleteFolder(sFolder);
        Assert.Empty(Directory.GetFileSystemEntries(sFolder));
        Directory.Delete(sFolder);
        TestEnv.RunInHostDomain(WriteLog);
    }

    static void WriteLog()
    {
        // OutTime writes Log_Main.ini in a Log folder under the base directory, with a bracketed
        // short date and the text after "|=".
        string sLogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
        Directory.CreateDirectory(sLogFolder);
        CPubData.bWriteLog = true;
        CPubData.OutTime("step one");
        CPubData.bWriteLog = false;
        string sLog = File.ReadAllText(Path.Combine(sLogFolder, "Log_Main.ini"));
        Assert.Contains("[" + DateTime.Now.ToString("d") + "]", sLog);
        Assert.Contains("|=step one", sLog);
        Directory.Delete(sLogFolder, true);
    }
}
