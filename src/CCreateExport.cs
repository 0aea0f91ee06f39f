namespace Inspect_Model
{
    /// <summary>
    /// Export element with no data of its own beyond the base construction data.
    /// </summary>
    public class CCreateExport : CEleCreateData
    {
        public CCreateExport() { }
    }
}
