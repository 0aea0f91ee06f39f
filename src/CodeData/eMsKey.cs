/*
 * Categories for program instructions; None is listed first and so is the zero value that a new
 * eMsKey variable holds.
 */
namespace CodeData
{
    /// <summary>
    /// 指令关键字：程序指令(CCmdData、CCmdSingleData)所属的类别
    /// </summary>
    public enum eMsKey
    {
        None,
        Probe,
        IncBGeCADResult,
        eREPORTTABLECONFIG,
        KG_ALIGN,
        KG_ALIGN_TO,
        KG_ROTATE,
        KG_ROTATE_TO,
        KG_ROTATION,
        KG_OFFSET,
        KG_OFFSET_VALUE,
    }
}
