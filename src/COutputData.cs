/*
 * Holds a measurement result on top of the base output value and style: a state code, a title, a
 * list of result cells and the probe points. Copy and CopyTo fill the target with the results of
 * the title's, each cell's and the point list's Copy methods. ReSetOutputData converts the cells
 * and points between units on this instance. Serialization writes the base part first and then
 * this class's own keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class COutputData: COutputDataBase
    {
        //测量状态，0-测量完成 其他状态为测量失败后的检测结果输出
        public int nState
        {
            get;
            set;
        } = -1;
        /// <summary>
        /// 分项测量结果针对每个测量要素均有多个测量结果
        /// </summary>
        public CEleOutputTitleData cTitle
        {
            get;
            set;
        } = new CEleOutputTitleData();

        /// <summary>
        /// 分项测量结果针对每个测量要素均有多个测量结果
        /// </summary>
        public List<CEleOutputCellData> cItemList
        {
            get;
            set;
        } = new List<CEleOutputCellData>();

        /// <summary>
        /// 测量采点存储，用于记录该对象的采点信息
        /// 注：采点信息内容与检测指令中的[MEA-POINTS]保持一致
        /// </summary>
        public CMeaPointList cMeaPnts
        {
            get;
            set;
        }=new CMeaPointList();
        public COutputData()
        {
        }
        /// <summary>
        /// The title and the point list are cleared in place rather than replaced, so other
        /// references to them see the reset.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            nState = -1;
            cItemList.Clear();
            cMeaPnts.Clear();
            cTitle.Reset();
        }
        public COutputData Copy()
        {
            COutputData outdata = new COutputData();
            base.CopyTo(outdata);
            outdata.nState = nState;
            // This reference assignment is overwritten by the copy assigned below, so the new
            // object ends with cTitle.Copy().
            outdata.cTitle = cTitle;
            outdata.cItemList.Clear();
            for (int i = 0; i < cItemList.Count; i++)
            {
                outdata.cItemList.Add(cItemList[i].Copy());
            }
            outdata.cMeaPnts = cMeaPnts.Copy();
            outdata.cTitle = cTitle.Copy();
            return outdata;
        }
        public override void CopyTo(COutputDataBase cOutData)
        {
            base.CopyTo(cOutData);
            // The target must be a COutputData; otherwise the as cast yields null and the next
            // line throws after the base part has already been copied.
            COutputData tmp= cOutData as COutputData;
            tmp.nState = nState;
            tmp.cTitle = cTitle;
            tmp.cItemList.Clear();
            for (int i = 0; i < cItemList.Count; i++)
            {
                tmp.cItemList.Add(cItemList[i].Copy());
            }
            tmp.cMeaPnts = cMeaPnts.Copy();
            tmp.cTitle = cTitle.Copy();
        }
        //交换数据，完成测量数据到显示数据
        public void ReSetOutputData(enumUnit funit, enumUnit tunit)
        {
            COutputData outdata = Copy();//防止自己覆盖自己出现问题 
                                         //复制状态
            outdata.nState = nState;
            // outdata.cTitle now refers to this object's title, so the next line sets the unit on
            // this instance's own title.
            outdata.cTitle = cTitle;
            outdata.cTitle.eUnit = tunit;

            // Converted cells are collected in a separate list first, then moved into cItemList,
            // which keeps the same list object.
            List<CEleOutputCellData> lsCells = new List<CEleOutputCellData>();
            for (int i = 0; i < cItemList.Count; i++)
            {
                lsCells.Add(cItemList[i].Exchange(funit, tunit));
            }
            //检测分项重新赋值
            cItemList.Clear();
            cItemList.AddRange(lsCells);
            //测量采点重新赋值
            cMeaPnts = cMeaPnts.Exchange(funit, tunit);

        }
        private enum enumOutData_Ver
        {
            versionNum_201902 = 201902,
        }
        /// <summary>
        /// The base constructor runs first and reads the value and style; this part then reads
        /// sOutputValue again from the same key.
        /// </summary>
        protected COutputData(SerializationInfo info, StreamingContext context):base(info, context)
        {
            // The tag value here is 201902; a tag that does not match reads nothing, leaving the
            // initializer defaults of state -1, a new title and empty collections.
            enumOutData_Ver version = (enumOutData_Ver)info.GetValue("enumOutData_Ver", typeof(enumOutData_Ver));
            switch (version)
            {
                case enumOutData_Ver.versionNum_201902:
                    nState = (int)info.GetValue("nState", typeof(int));
                    sOutputValue = (string)info.GetValue("sOutputValue", typeof(string));
                    cTitle = (CEleOutputTitleData)info.GetValue("cTitle", typeof(CEleOutputTitleData));
                    cItemList = (List<CEleOutputCellData>)info.GetValue("cItemList", typeof(List<CEleOutputCellData>));
                    cMeaPnts = (CMeaPointList)info.GetValue("cMeaPnts", typeof(CMeaPointList));
                    break;

            }
        }
        /// <summary>
        /// The base writes the value and style, which the base constructor reads back.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("enumOutData_Ver", enumOutData_Ver.versionNum_201902);
            info.AddValue("nState", nState);
            info.AddValue("cTitle", cTitle);
            info.AddValue("cItemList", cItemList);
            info.AddValue("cMeaPnts", cMeaPnts);
        }
    }
}
