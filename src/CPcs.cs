/*
 * Wraps one coordinate-system manager and converts points and direction vectors through it.
 * GetCurXYZ and GetCurIJK call the To_Actuel transforms, while GetOrgXYZ and GetOrgIJK call the
 * To_Orige transforms. Each method picks cActPcs or cNorPcs from nType and hands the work to it.
 * The eCad value, and any value outside the handled ones, does nothing. Every conversion comes in
 * two forms: one reads separate inputs and writes to ref outputs, and the other converts its ref
 * arguments in place.
 */
using CoordSystem;
using CodeData;
using System.Windows;


namespace Inspect_Model
{
    //代表可操作的一个坐标系
    public class CPcs: IDataTransFormPcs
    {
        /// <summary>
        /// Read on every call, so assigning a different manager changes the result of all later
        /// conversions. It must not be null when a handled nType is passed.
        /// </summary>
        public CPcsManageData cPcsManageData;

        public CPcs()
        {
            cPcsManageData = new CPcsManageData();
        }

        /// <summary>
        /// nType is an int cast to enumPcsType, so any int is accepted. For eCad or an unhandled
        /// value, the outputs keep whatever the caller put in them; they are not copied from the
        /// inputs.
        /// </summary>
        public void GetCurXYZ(double dox, double doy, double doz, ref double dx, ref double dy, ref double dz, int nType = 0)
        {
            switch ((enumPcsType)nType)
            {
                case enumPcsType.eAct:
                    cPcsManageData.cActPcs.Trans_XYZ_To_Actuel(dox, doy, doz, ref dx, ref dy, ref dz);
                    break;
                case enumPcsType.eNor:
                    cPcsManageData.cNorPcs.Trans_XYZ_To_Actuel(dox, doy, doz, ref dx, ref dy, ref dz);
                    break;
                case enumPcsType.eCad:
                    break;
            }
        }

        /// <summary>
        /// In-place form: dx, dy and dz are both the input and the result. For eCad they come back
        /// unchanged.
        /// </summary>
        public void GetCurXYZ(ref double dx, ref double dy, ref double dz, int nType = 0)
        {
            switch ((enumPcsType)nType)
            {
                case enumPcsType.eAct:
                    cPcsManageData.cActPcs.Trans_XYZ_To_Actuel(ref dx, ref dy, ref dz);
                    break;
                case enumPcsType.eNor:
                    cPcsManageData.cNorPcs.Trans_XYZ_To_Actuel(ref dx, ref dy, ref dz);
                    break;
                case enumPcsType.eCad:
                    break;
            }
        }

        /// <summary>
        /// Vector version of the separate-output conversion, using the IJK transform of the chosen
        /// system.
        /// </summary>
        public void GetCurIJK(double doi, double doj, double dok, ref double di, ref double dj, ref double dk, int nType = 0)
        {
            switch ((enumPcsType)nType)
            {
                case enumPcsType.eAct:
                    cPcsManageData.cActPcs.Trans_IJK_To_Actuel(doi, doj, dok, ref di, ref dj, ref dk);
                    break;
                case enumPcsType.eNor:
                    cPcsManageData.cNorPcs.Trans_IJK_To_Actuel(doi, doj, dok, ref di, ref dj, ref dk);
                    break;
                case enumPcsType.eCad:
                    break;
            }
        }
        public void GetCurIJK(ref double di, ref double dj, ref double dk, int nType = 0)
        {
            switch ((enumPcsType)nType)
            {
                case enumPcsType.eAct:
                    cPcsManageData.cActPcs.Trans_IJK_To_Actuel(ref di, ref dj, ref dk);
                    break;
                case enumPcsType.eNor:
                    cPcsManageData.cNorPcs.Trans_IJK_To_Actuel(ref di, ref dj, ref dk);
                    break;
                case enumPcsType.eCad:
                    break;
            }
        }
        /// <summary>
        /// Counterpart of GetCurXYZ that calls the To_Orige transform of the system chosen by
        /// nType.
        /// </summary>
        public void GetOrgXYZ(double dox, double doy, double doz, ref double dx, ref double dy, ref double dz, int nType = 0)
        {
            switch ((enumPcsType)nType)
            {
                case enumPcsType.eAct:
                    cPcsManageData.cActPcs.Trans_XYZ_To_Orige(dox, doy, doz, ref dx, ref dy, ref dz);
                    break;
                case enumPcsType.eNor:
                    cPcsManageData.cNorPcs.Trans_XYZ_To_Orige(dox, doy, doz, ref dx, ref dy, ref dz);
                    break;
                case enumPcsType.eCad:
                    break;
            }
        }
        public void GetOrgXYZ(ref double dx, ref double dy, ref double dz, int nType = 0)
        {
            switch ((enumPcsType)nType)
            {
                case enumPcsType.eAct:
                    cPcsManageData.cActPcs.Trans_XYZ_To_Orige(ref dx, ref dy, ref dz);
                    break;
                case enumPcsType.eNor:
                    cPcsManageData.cNorPcs.Trans_XYZ_To_Orige(ref dx, ref dy, ref dz);
                    break;
                case enumPcsType.eCad:
                    break;
            }
        }

        /// <summary>
        /// Counterpart of GetCurIJK for vectors. As in the other methods, eCad leaves the outputs
        /// untouched.
        /// </summary>
        public void GetOrgIJK(double doi, double doj, double dok, ref double di, ref double dj, ref double dk, int nType = 0)
        {
            switch ((enumPcsType)nType)
            {
                case enumPcsType.eAct:
                    cPcsManageData.cActPcs.Trans_IJK_To_Orige(doi, doj, dok, ref di, ref dj, ref dk);
                    break;
                case enumPcsType.eNor:
                    cPcsManageData.cNorPcs.Trans_IJK_To_Orige(doi, doj, dok, ref di, ref dj, ref dk);
                    break;
                case enumPcsType.eCad:
                    break;
            }
        }
        public void GetOrgIJK(ref double di, ref double dj, ref double dk, int nType = 0)
        {
            switch ((enumPcsType)nType)
            {
                case enumPcsType.eAct:
                    cPcsManageData.cActPcs.Trans_IJK_To_Orige(ref di, ref dj, ref dk);
                    break;
                case enumPcsType.eNor:
                    cPcsManageData.cNorPcs.Trans_IJK_To_Orige(ref di, ref dj, ref dk);
                    break;
                case enumPcsType.eCad:
                    break;
            }
        }
    }
}
