/*
 * Holds correction data for separate axes in two forms. Nineteen CCorrAmend objects plus one
 * CCorrConstant are addressed by a text key: ResetData clears the object whose name equals the
 * key, and SetData passes an index, a position and a coefficient to each object whose name occurs
 * inside the key. Alongside them, three groups of seven 2000-slot arrays, one group each for X, Y
 * and Z, receive rows of seven text values through SetSheetData, and each group keeps its own row
 * counter. Reset must come before loading a fresh set of rows, because SetSheetData appends at the
 * current counter.
 */
using System;

namespace Inspect_Model
{
    /*********************************************************************
     * 类名：CNonlinearCorrection
     * 功能：分轴非线性校正。各轴校正文件使用分析、补偿、输出功能时都使用该对象中的数据。
     *      分轴非线性校正数据初始化来自各轴校正文件，读取各轴校正文件中同一行同一列的数据（补偿系数或位置），
     *      存储到该对象中。
     *      
     *      当眼查该板材数据时，添加一个分轴非线性校正文件(扩展名为.CORE)，将该板材数据写入该文件中即可，
     *      当前EZMeasure的分轴非线性校正功能都是从文件中来执行，系统中保存的分轴非线性校正数据（如当前系统文件下路径）
     *      并不使用。分轴非线性校正文件中的数据可以是0.
    **********************************************************************/
    public class CNonlinearCorrection
    {
        /// <summary>
        /// 4个分轴非线性文件中存储的行号是不统一的，
        /// </summary>
        public int nXRows;
        /// <summary>
        /// nXRows, nYRows and nZRows each count the rows stored for one axis and also give the
        /// index SetSheetData writes next. A row for one axis moves only that axis's counter.
        /// </summary>
        public int nYRows;
        public int nZRows;
        public bool bIsOther;
        /// <summary>
        /// Replaces all twenty-one arrays with new zero-filled ones instead of clearing them in
        /// place, so an array reference taken earlier still holds the old rows. The counters go
        /// back to 0, so the next row lands at index 0. The CCorrAmend objects, cCorrConstant,
        /// bIsOther and the two file-state flags are left as they are.
        /// </summary>
        public void Reset()
        {
            sXValue0 = new double[2000];
            sXValue1 = new double[2000];
            sXValue2 = new double[2000];
            sXValue3 = new double[2000];
            sXValue4 = new double[2000];
            sXValue5 = new double[2000];
            sXValue6 = new double[2000];
            nXRows = 0;

            sYValue0 = new double[2000];
            sYValue1 = new double[2000];
            sYValue2 = new double[2000];
            sYValue3 = new double[2000];
            sYValue4 = new double[2000];
            sYValue5 = new double[2000];
            sYValue6 = new double[2000];
            nYRows = 0;

            sZValue0 = new double[2000];
            sZValue1 = new double[2000];
            sZValue2 = new double[2000];
            sZValue3 = new double[2000];
            sZValue4 = new double[2000];
            sZValue5 = new double[2000];
            sZValue6 = new double[2000];
            nZRows = 0;
        }
        /// <summary>
        /// Both state flags start true, and nothing in this class changes them.
        /// </summary>
        public bool bTempfileState { get; set; } = true;
        public bool bCorrfileState { get; set; } = true;

        #region 定义24个补偿系数
        public CCorrAmend cxlinx = new CCorrAmend();
        public CCorrAmend cxliny = new CCorrAmend();
        public CCorrAmend cxlinz = new CCorrAmend();
        public CCorrAmend cylinx = new CCorrAmend();
        public CCorrAmend cyliny = new CCorrAmend();
        public CCorrAmend cylinz = new CCorrAmend();
        public CCorrAmend czlinx = new CCorrAmend();
        public CCorrAmend czliny = new CCorrAmend();
        public CCorrAmend czlinz = new CCorrAmend();
        public CCorrAmend cwlinw = new CCorrAmend();
        public CCorrAmend cxrotx = new CCorrAmend();
        public CCorrAmend cxroty = new CCorrAmend();
        public CCorrAmend cxrotz = new CCorrAmend();
        public CCorrAmend cyrotx = new CCorrAmend();
        public CCorrAmend cyroty = new CCorrAmend();
        public CCorrAmend cyrotz = new CCorrAmend();
        public CCorrAmend czrotx = new CCorrAmend();
        public CCorrAmend czroty = new CCorrAmend();
        public CCorrAmend czrotz = new CCorrAmend();
        public CCorrConstant cCorrConstant = new CCorrConstant();

        /// <summary>
        /// Compares the key for exact, case-sensitive equality, so "cxlinx" clears cxlinx but
        /// "cxlinx.CORE" clears nothing. The member names all differ, so at most one object is
        /// cleared. A null or unknown key falls through every test without error. cCorrConstant has
        /// no key here and is never cleared by this method.
        /// </summary>
        public void ResetData(string sKey)
        {
            if ("cxlinx" == sKey)
            {
                cxlinx.ClearData();
            }
            if ("cxliny" == sKey)
            {
                cxliny.ClearData();
            }
            if ("cxlinz" == sKey)
            {
                cxlinz.ClearData();
            }
            if ("cylinx" == sKey)
            {
                cylinx.ClearData();
            }
            if ("cyliny" == sKey)
            {
                cyliny.ClearData();
            }
            if ("cylinz" == sKey)
            {
                cylinz.ClearData();
            }
            if ("czlinx" == sKey)
            {
                czlinx.ClearData();
            }
            if ("czliny" == sKey)
            {
                czliny.ClearData();
            }
            if ("czlinz" == sKey)
            {
                czlinz.ClearData();
            }
            if ("cwlinw" == sKey)
            {
                cwlinw.ClearData();
            }
            if ("cxrotx" == sKey)
            {
                cxrotx.ClearData();
            }
            if ("cxroty" == sKey)
            {
                cxroty.ClearData();
            }
            if ("cxrotz" == sKey)
            {
                cxrotz.ClearData();
            }
            if ("cyrotx" == sKey)
            {
                cyrotx.ClearData();
            }
            if ("cyroty" == sKey)
            {
                cyroty.ClearData();
            }
            if ("cyrotz" == sKey)
            {
                cyrotz.ClearData();
            }
            if ("czrotx" == sKey)
            {
                czrotx.ClearData();
            }
            if ("czroty" == sKey)
            {
                czroty.ClearData();
            }
            if ("czrotz" == sKey)
            {
                czrotz.ClearData();
            }

        }

        /// <summary>
        /// 存储数据, 注意索引从0开始计数
        /// </summary>
        /// <param name="sKey"></param>
        /// <param name="nIndex"></param>
        /// <param name="dPos"> 用户如设定叫做位置，用户直接录入的数据。 </param>
        /// <param name="dErr"> 用户如设定叫做补偿系数，是 用户直接录入的数据除以对应的分辨率。</param>
        public void SetData(string sKey, int nIndex, double dPos, double dErr)
        {
            // Unlike ResetData, matching uses Contains, so the key may carry extra text:
            // "X_cxlinx" feeds cxlinx. Every test runs, so a key holding two names, such as
            // "cxlinx+cyroty", adds the same point to both objects. A key containing none of the
            // names stores nothing, and a null key throws NullReferenceException at the first
            // Contains call.
            if (sKey.Contains("cxlinx"))
            {
                cxlinx.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cxliny"))
            {
                cxliny.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cxlinz"))
            {
                cxlinz.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cylinx"))
            {
                cylinx.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cyliny"))
            {
                cyliny.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cylinz"))
            {
                cylinz.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("czlinx"))
            {
                czlinx.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("czliny"))
            {
                czliny.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("czlinz"))
            {
                czlinz.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cwlinw"))
            {
                cwlinw.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cxrotx"))
            {
                cxrotx.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cxroty"))
            {
                cxroty.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cxrotz"))
            {
                cxrotz.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cyrotx"))
            {
                cyrotx.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("cyroty"))
            {
                cyroty.AddData(nIndex, dPos, dErr);

            }
            if (sKey.Contains("cyrotz"))
            {
                cyrotz.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("czrotx"))
            {
                czrotx.AddData(nIndex, dPos, dErr);
            }
            if (sKey.Contains("czroty"))
            {
                czroty.AddData(nIndex, dPos, dErr);

            }
            if (sKey.Contains("czrotz"))
            {
                czrotz.AddData(nIndex, dPos, dErr);
            }

        }

        #endregion

        #region 系数矩阵
        /// <summary>
        /// Column k of a stored row lands in array k of its axis group, at the row index. The fixed
        /// length of 2000 caps each axis at 2000 rows between calls to Reset, and slots past the
        /// counter stay 0.
        /// </summary>
        public double[] sXValue0 { get; set; } = new double[2000];
        public double[] sXValue1 { get; set; } = new double[2000];
        public double[] sXValue2 { get; set; } = new double[2000];
        public double[] sXValue3 { get; set; } = new double[2000];
        public double[] sXValue4 { get; set; } = new double[2000];
        public double[] sXValue5 { get; set; } = new double[2000];
        public double[] sXValue6 { get; set; } = new double[2000];

        public double[] sYValue0 { get; set; } = new double[2000];
        public double[] sYValue1 { get; set; } = new double[2000];
        public double[] sYValue2 { get; set; } = new double[2000];
        public double[] sYValue3 { get; set; } = new double[2000];
        public double[] sYValue4 { get; set; } = new double[2000];
        public double[] sYValue5 { get; set; } = new double[2000];
        public double[] sYValue6 { get; set; } = new double[2000];

        public double[] sZValue0 { get; set; } = new double[2000];
        public double[] sZValue1 { get; set; } = new double[2000];
        public double[] sZValue2 { get; set; } = new double[2000];
        public double[] sZValue3 { get; set; } = new double[2000];
        public double[] sZValue4 { get; set; } = new double[2000];
        public double[] sZValue5 { get; set; } = new double[2000];
        public double[] sZValue6 { get; set; } = new double[2000];
        /// <summary>
        /// nType 1, 2 and 3 pick the X, Y and Z group; -1, 0 and any other value store nothing and
        /// leave the counters alone. sValue needs at least seven entries for those three types, and
        /// entries after the seventh are ignored. The result is 0 in every case that returns, so
        /// callers cannot learn from it whether a row was stored.
        /// </summary>
        public int SetSheetData(int nType, string[] sValue)
        {
            switch (nType)
            {
                case -1:
                    break;
                case 0:
                    break;
                case 1:
                    {
                        // Worked case: with nXRows at 4, a call with nType 1 writes sValue[0] to
                        // sXValue0[4] and so on through sValue[6] to sXValue6[4]. After that,
                        // nXRows becomes 5.
                        sXValue0[nXRows] = CPubData.ToDouble(sValue[0]);
                        sXValue1[nXRows] = CPubData.ToDouble(sValue[1]);
                        sXValue2[nXRows] = CPubData.ToDouble(sValue[2]);
                        sXValue3[nXRows] = CPubData.ToDouble(sValue[3]);
                        sXValue4[nXRows] = CPubData.ToDouble(sValue[4]);
                        sXValue5[nXRows] = CPubData.ToDouble(sValue[5]);
                        sXValue6[nXRows] = CPubData.ToDouble(sValue[6]);
                        // The counter moves only after all seven stores succeed. If the axis
                        // already holds 2000 rows, or sValue is too short, an
                        // IndexOutOfRangeException leaves the counter unchanged. Columns written
                        // before a short sValue ran out are then overwritten by the next row.
                        nXRows++;
                    }
                    break;
                case 2:
                    {
                        sYValue0[nYRows] = CPubData.ToDouble(sValue[0]);
                        sYValue1[nYRows] = CPubData.ToDouble(sValue[1]);
                        sYValue2[nYRows] = CPubData.ToDouble(sValue[2]);
                        sYValue3[nYRows] = CPubData.ToDouble(sValue[3]);
                        sYValue4[nYRows] = CPubData.ToDouble(sValue[4]);
                        sYValue5[nYRows] = CPubData.ToDouble(sValue[5]);
                        sYValue6[nYRows] = CPubData.ToDouble(sValue[6]);
                        nYRows++;
                    }
                    break;
                case 3:
                    {
                        sZValue0[nZRows] = CPubData.ToDouble(sValue[0]);
                        sZValue1[nZRows] = CPubData.ToDouble(sValue[1]);
                        sZValue2[nZRows] = CPubData.ToDouble(sValue[2]);
                        sZValue3[nZRows] = CPubData.ToDouble(sValue[3]);
                        sZValue4[nZRows] = CPubData.ToDouble(sValue[4]);
                        sZValue5[nZRows] = CPubData.ToDouble(sValue[5]);
                        sZValue6[nZRows] = CPubData.ToDouble(sValue[6]);
                        nZRows++;
                    }
                    break;
            }
            return 0;
        }//val val1 val2 val3 val4 val5 val6
        #endregion
    }
}
