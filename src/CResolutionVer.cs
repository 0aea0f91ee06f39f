/*
 * Holds three values under the dCZD prefix, which the class's own comment calls orthogonality, and
 * eight dFBL resolution values: four plain and four with the _Nor suffix. SetData loads all eleven
 * at once from an array, and Reset restores the values the initializers give.
 */
namespace Inspect_Model
{
    public class CResolutionVer
    {
        #region 自定义方法
        /// <summary>
        /// Reset leaves the object equal to a freshly constructed one, with the dCZD values at 0
        /// and all dFBL values at 1.
        /// </summary>
        public void Reset()
        {
            dCZD_XY = 0;
            dCZD_XZ = 0;
            dCZD_YZ = 0;

            dFBL_X = 1;
            dFBL_Y = 1;
            dFBL_Z = 1;
            dFBL_W = 1;

            dFBL_X_Nor = 1;
            dFBL_Y_Nor = 1;
            dFBL_Z_Nor = 1;
            dFBL_W_Nor = 1;

        }
        #endregion

        /// <summary>
        /// 设定补偿系数的分辨率，在 设定 补偿系数界面点击检查（checkbutton）对该数据进行修改。
        /// </summary>

        //补偿系数的分辨率

        //正交度
        public double dCZD_XY { get; set; }
        public double dCZD_XZ { get; set; }
        public double dCZD_YZ { get; set; }

        #region  分辨率默认值（为了测试时用的）
        public double dFBL_X { get; set; } = 1;
        public double dFBL_Y { get; set; } = 1;
        public double dFBL_Z { get; set; } = 1;
        public double dFBL_W { get; set; } = 1;
        // 补偿校正的标准分辨率，默认为1.
        public double dFBL_X_Nor { get; set; } = 1;
        public double dFBL_Y_Nor { get; set; } = 1;
        public double dFBL_Z_Nor { get; set; } = 1;
        public double dFBL_W_Nor { get; set; } = 1;
        #endregion

        /// <summary>
        /// 将获取的值设置到类中
        /// </summary>
        /// <param name="dDoubleData"></param>
        public void SetData(double[] dDoubleData)
        {
            // Fixed layout: indexes 0–2 are dCZD_XY, XZ and YZ, 3–6 are dFBL_X to dFBL_W, and 7–10
            // are the _Nor values. An array shorter than 11 throws IndexOutOfRangeException after
            // the earlier properties were already set; extra entries are ignored.
            dCZD_XY = dDoubleData[0];
            dCZD_XZ = dDoubleData[1];
            dCZD_YZ = dDoubleData[2];

            dFBL_X = dDoubleData[3];
            dFBL_Y = dDoubleData[4];
            dFBL_Z = dDoubleData[5];
            dFBL_W = dDoubleData[6];

            dFBL_X_Nor = dDoubleData[7];
            dFBL_Y_Nor = dDoubleData[8];
            dFBL_Z_Nor = dDoubleData[9];
            dFBL_W_Nor = dDoubleData[10];
        }



    }
}
