/*
 * Runs a console walk-through of the inspection model. It sets up the shared language, element
 * factory and exception printer, then reads a plane from standard input. It asks the workspace's
 * coordinate manager to align Ez to the plane, rotate 30 degrees about ZPlus and offset to the
 * plane, printing each command text and return code. It then calls SavePcs with the name A1, saves
 * the workspace to a folder and opens it again. The exit code is 0 on success, 1 when the plane
 * cannot be set or the first alignment returns a negative code, 2 when saving throws an
 * IOException and 3 when reopening fails.
 */
using System;
using System.IO;
using CodeData;
using CoordSystem;
using Inspect_Model;

// 示例：宿主程序的部分——启动语言和元素工厂，按输入的平面找正、旋转、平移，保存并重新打开工作区
static class Program
{
    static int Main(string[] args)
    {
        CPubData.LoadCurLanguage();
        CPubData.cEleFactory = new CElementFactory();
        CPubData.fpShowException = cExc => Console.WriteLine("{0}: {1}", cExc.sExcNote, cExc.sExcInfo);
        CWorkSpaceData cWork = new CWorkSpaceData() { cProData = new CProData() };
        // cPcs is given the same coordinate manager object that the workspace holds.
        CPcs cPcs = new CPcs() { cPcsManageData = cWork.cPcsManageData };
        string sFolder = args.Length > 0 ? args[0] : "";

        // 平面：点 X Y Z 与矢量 I J K（机器坐标）
        string[] sIn = (Console.ReadLine() ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        double[] d = new double[6];
        // Missing tokens become 0. For example, the line "1 2 3 0 0 1" gives the point (1, 2, 3)
        // with vector (0, 0, 1), and an empty line gives all zeros.
        for (int i = 0; i < 6; i++) d[i] = i < sIn.Length ? CPubData.ToDouble(sIn[i]) : 0;
        CGeoDataCell cPlane = new CGeoDataCell();
        if (!cPlane.SetPlaneData("PLN1", d[0], d[1], d[2], d[3], d[4], d[5], false)) return 1;

        CCmdData cCmd = null;
        string sTip = "";
        int nRet = cWork.cPcsManageData.DefineSpaceAxis(enumPcsType.eAct, cPlane, enumAxis.Ez, ref cCmd, ref sTip);
        Console.WriteLine("{0} -> {1}", cCmd.sCmd, nRet);
        if (nRet < 0) return 1;
        nRet = cWork.cPcsManageData.PlaneRotation(enumPcsType.eAct, enumAxis.ZPlus, 30, ref cCmd, ref sTip);
        Console.WriteLine("{0} -> {1}", cCmd.sCmd, nRet);
        nRet = cWork.cPcsManageData.Offset_ByGeo(enumPcsType.eAct, cPlane, new[] { true, true, true }, ref cCmd, ref sTip);
        Console.WriteLine("{0} -> {1}", cCmd.sCmd, nRet);
        Console.WriteLine(cWork.cPcsManageData.SavePcs("A1", "A1", false));

        double dx = 0, dy = 0, dz = 0;
        // Adds the vector to the point before the conversion, e.g. (1, 2, 3) + (0, 0, 1) = (1, 2,
        // 4).
        cPcs.GetCurXYZ(d[0] + d[3], d[1] + d[4], d[2] + d[5], ref dx, ref dy, ref dz);
        Console.WriteLine("point + vector in A1: ({0:F4}, {1:F4}, {2:F4})", dx, dy, dz);

        CEC_EnvPoint cPointEnv = new CEC_EnvPoint();
        cPointEnv.ResetDef(enumEleType.Point);
        Console.WriteLine("next point element: " + cPointEnv.GetEleName());

        // 宿主准备工作区文件夹、数据文件夹和截图
        if (Directory.Exists(sFolder))
        {
            // Reached only when the folder exists; Directory.Exists is false for the empty
            // default, so without an argument nothing is prepared.
            Directory.CreateDirectory(sFolder + "\\ws\\Data");
            File.WriteAllText(sFolder + "\\ws\\Demo_Picture.bmp", "");
        }
        try
        {
            Console.WriteLine("IserSave: " + cWork.IserSave(sFolder, "ws", "Demo", false, false, ""));
        }
        catch (IOException e)
        {
            Console.WriteLine("IserSave: " + e.Message);
            return 2;
        }
        CWorkSpaceData cOpen = new CWorkSpaceData();
        string sCad = "", sReport = "", sInfo = "";
        bool bOpen = cOpen.IserOpen(sFolder, "ws", "Demo", ref sCad, ref sReport, ref sInfo);
        Console.WriteLine("IserOpen: {0} {1}", bOpen, sInfo);
        Console.WriteLine("unit {0}, A1 saved: {1}, program steps: {2} ({3}...)", CPubData.Unit,
            cOpen.cPcsManageData.IsExist("A1"), cOpen.cProData.cProDatas.Count, cOpen.cProData.cProDatas[0].sName);
        return bOpen ? 0 : 3;
    }
}
