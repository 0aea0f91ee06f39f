using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Inspect_Model;
using Xunit;

// CPubData holds program-wide state (unit, language, factory): the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestEnv
{
    /// <summary>The host program's start: language, element factory and a fresh unit.</summary>
    public static void Start()
    {
        CPubData.SetCurLanguage(enumLanuage.zh_CN);
        CPubData.cEleFactory = new CElementFactory();
        CPubData.Unit = enumUnit.mm;
    }

    /// <summary>
    /// Runs a check in a domain based, as a host program is, on a folder path that ends with a
    /// separator (the library appends file names to BaseDirectory).
    /// </summary>
    public static void RunInHostDomain(CrossAppDomainDelegate fCheck)
    {
        AppDomainSetup cSetup = new AppDomainSetup() { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/" };
        AppDomain cDomain = AppDomain.CreateDomain("host", null, cSetup);
        try
        {
            cDomain.DoCallBack(fCheck);
        }
        finally
        {
            AppDomain.Unload(cDomain);
        }
    }

    /// <summary>Saves and loads an object as the library's files do.</summary>
    public static T RoundTrip<T>(T cObj)
    {
        BinaryFormatter cFormatter = new BinaryFormatter();
        MemoryStream cStream = new MemoryStream();
        cFormatter.Serialize(cStream, cObj);
        cStream.Position = 0;
        return (T)cFormatter.Deserialize(cStream);
    }

    public static string NewFolder()
    {
        string sDir = Path.Combine(Path.GetTempPath(), "im_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(sDir);
        return sDir;
    }
}
