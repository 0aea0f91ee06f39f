/*
 * Holds the settings and data used for accuracy checking and error correction. CCheckParas holds
 * the gauge block and step parameters, CCalibrationData creates one of each parameter object,
 * CCorrAmend is a fixed-size table of position/error pairs, and CCorrConstant holds a set of axis
 * reference values. The table is filled index by index through AddData, emptied by ClearData and
 * shrunk one row at a time by DeleteRowData.
 */
using CodeData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Inspect_Model
{
    /// <summary>
    /// 校验功能参数
    /// </summary>
    public class CCheckParas
    {
        /// <summary>
        /// 校验类型：量块校验，步距校验
        /// </summary>
        public enumCheckType eType { get; set; }
        public enumCheckItem eCheckItem { get; set; }
        public enumCorrectItem eItem { get; set; }
        /// <summary>
        /// 量块参数
        /// </summary>
        #region
        public List<double> lGageList { get; set; } = new List<double>();
        /// <summary>
        /// Each of the five gauge blocks is described by a length, a step and a tolerance. Block 1
        /// has no default step, so dGaugeBlock1Step starts at 0.
        /// </summary>
        public double dGaugeBlock1 = 400;
        public double dGaugeBlock2 = 200;
        public double dGaugeBlock3 = 150;
        public double dGaugeBlock4 = 100;
        public double dGaugeBlock5 = 35;
        public double dGaugeBlock1Step;
        public double dGaugeBlock2Step = 25;
        public double dGaugeBlock3Step = 25;
        public double dGaugeBlock4Step = 25;
        public double dGaugeBlock5Step = 25;
        public double dGaugeBlock1Tol = 2;
        public double dGaugeBlock2Tol = 2;
        public double dGaugeBlock3Tol = 2;
        public double dGaugeBlock4Tol = 2;
        public double dGaugeBlock5Tol = 2;
        /// <summary>
        /// Index 1 to 4 return the steps of blocks 2 to 5, while index 0 and any other value return
        /// 0, so block 1's step is never returned here. For example, GetBlockStep(1) gives
        /// dGaugeBlock2Step, which is 25 by default.
        /// </summary>
        public double GetBlockStep(int nIndex)
        {
            double temp = 0;
            switch (nIndex)
            {
                case 1:
                    temp = dGaugeBlock2Step;
                    break;
                case 2:
                    temp = dGaugeBlock3Step;
                    break;
                case 3:
                    temp = dGaugeBlock4Step;
                    break;
                case 4:
                    temp = dGaugeBlock5Step;
                    break;
                default:
                    break;
            }
            return temp;
        }
        /// <summary>
        /// Unlike GetBlockStep, index 0 to 4 map to blocks 1 to 5. The stored tolerance is scaled
        /// by 0.001, so the default 2 returns 0.002. Out-of-range indexes return 0.
        /// </summary>
        public double GetBlockTol(int nIndex)
        {
            double temp = 0;
            switch (nIndex)
            {
                case 0:
                    temp = dGaugeBlock1Tol * 0.001;
                    break;
                case 1:
                    temp = dGaugeBlock2Tol * 0.001;
                    break;
                case 2:
                    temp = dGaugeBlock3Tol * 0.001;
                    break;
                case 3:
                    temp = dGaugeBlock4Tol * 0.001;
                    break;
                case 4:
                    temp = dGaugeBlock5Tol * 0.001;
                    break;
                default:
                    break;
            }
            return temp;
        }
        /// <summary>
        /// 量块宽度方向
        /// </summary>
        public double dGageWidth { get; set; } = 35;

        /// <summary>
        /// 量块厚度方向
        /// </summary>
        public double dGageHeight { get; set; } = 9;
        #endregion


        /// <summary>
        /// 步距参数
        /// </summary>
        #region
        public double dStepLength = 10;
        public double dStepWidth = 10;
        public double dStepHeight = 10;
        public double dStepBoxWidth = 45;
        public double dProbeLength = 7.5;
        public int nGroupsNum = 2;
        public int nStarIndex = 1;


        public double dInterval = 25;
        public double dHeight = 5;
        public int nCyclesNum = 2;
        #endregion
        /// <summary>
        /// 真值文件
        /// </summary>
        public string sTrueFilePath = "";

    }
    /// <summary>
    /// The constructor creates each member, so none is null on a new instance, though the public
    /// fields can be reassigned later.
    /// </summary>
    public class CCalibrationData
    {
        public CCheckParas cCheckParas;
        public CNonlinearCorrection cNonlinearCorrection;
        public CResolutionVer cResolutionVer;
        public CCalibrationData()
        {
            cNonlinearCorrection = new CNonlinearCorrection();
            cResolutionVer = new CResolutionVer();
            cCheckParas=new CCheckParas();
        }

       
    }
    /// <summary>
    /// Correction table made of two parallel arrays, with positions in m_dIndexData and errors in
    /// m_dData. rowNum gives how many leading rows are in use.
    /// </summary>
    public class CCorrAmend
    {
        /// <summary>
        /// 数据有效索引
        /// </summary>
        public int rowNum { get; set; }

        /// <summary>
        /// 校正数据
        /// </summary>
        public double[] m_dIndexData { get; set; } = new double[2000];

        /// <summary>
        /// 校正数据
        /// </summary>
        public double[] m_dData { get; set; } = new double[2000];
        /// <summary>
        /// 校正数据
        /// </summary>
        public void AddData(int index, double dPos, double dErr)
        {

            // Negative indexes are clamped to row 0, and indexes past either array's end are
            // dropped silently. rowNum only grows: writing index 5 into an empty table sets rowNum
            // to 6 and leaves rows 0 to 4 at zero.
            if (index <= 0) { index = 0; }
            if (index >= m_dIndexData.Length || index >= m_dData.Length){    return;}
            m_dIndexData[index] = dPos;
            m_dData[index] = dErr;
            if (rowNum < index + 1) { rowNum = index + 1; }
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public int ClearData()
        {
            // Keeps the current array lengths, which may be below 2000 after DeleteRowData, and
            // always returns 0.
            rowNum = 0;

            Array.Clear(m_dIndexData, 0, m_dIndexData.Length);
            Array.Clear(m_dData, 0, m_dData.Length);

            return 0;
        }       
        /// <summary>
        /// 删除行数据
        /// </summary>
        /// <param name="cCorrAmend">查找位置所用的数据</param>
        /// <param name="dItem">要删除的位置</param>
        public int DeleteRowData(CCorrAmend cCorrAmend,double dItem)
        {
            // The position is looked up in cCorrAmend, which may be another table, but the row is
            // removed from this one. Matching uses exact double equality, and the last matching
            // row wins: for positions {10, 20, 20} and dItem 20, row 2 is removed. Each removal
            // shortens both arrays by one, so later AddData calls have fewer slots. The return
            // value is always 0, found or not.
            List<double> lIndex = m_dIndexData.ToList();
            List<double> Data = m_dData.ToList();
            int nIndex=-1;
            for (int i = 0; i < cCorrAmend.rowNum; i++)
            {                                
                if (dItem == cCorrAmend.m_dIndexData[i])
                {
                    nIndex= i; 
                }
            }
            if (0 <= nIndex)
            {                
                //重新赋值位置
                lIndex.RemoveAt(nIndex);
                //重新赋值误差
                Data.RemoveAt(nIndex);
                rowNum--;
                m_dIndexData = lIndex.ToArray();
                m_dData = Data.ToArray();
            }
            return 0;
        }
    }
    public class CCorrConstant
    {
        //CE坐标系横臂位置
        public double dCE_XHENGLIANG { get; set; }
        //CE坐标系中臂位置
        public double dZZHONG_XHENGLIANG { get; set; }
        /// <summary>
        /// CE坐标系中X轴导轨面上的点
        /// </summary>
        public double dCE_XGUANGSHAN { get; set; }
        //Z轴气浮块中点
        public double dZMQIFU_CE { get; set; }
        /// <summary>
        /// CE坐标系中Y轴导轨面上的点
        /// </summary>
        public double dCE_YGUANGSHAN { get; set; }
        //Y轴气浮块中点
        public double dCE_YMQIFUZHONG { get; set; }
        //Y轴气道中部
        public double dCE_YDAOZHONG { get; set; }
        public bool bIsLK { get; set; }//是否量块校验
    }
}
