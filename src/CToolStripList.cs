/*
 * Manages the collection of tool strip settings objects held by the form style. A new list is
 * filled with nine default tools through SetDefTools and CreateToolBase, which appends one
 * subclass instance per tool type. Find looks up a type, removes duplicates and creates a missing
 * entry, and SupplyToolStrip runs it for all nine types. SortToolStrip orders entries by location,
 * and CopyTo builds an independent copy by cloning each entry into a new object of its own runtime
 * type.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable()]
    public class CToolStripList : ISerializable
    {
        /// <summary>
        /// The stored tag value is 1; it is written on save and is the only value the reader
        /// accepts.
        /// </summary>
        private enum enumToolStripList_Ver { versionNum_201902 = 1 };
        /// <summary>
        /// Private, so the list itself changes only through the methods here; it may hold entries
        /// of any CToolStripBase subclass.
        /// </summary>
        private List<CToolStripBase> tList = new List<CToolStripBase>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public CToolStripList()
        {
            // Clear runs first inside DefaultData, so a new list holds exactly the nine tools from
            // SetDefTools.
            DefaultData();
        }
        /// <summary>
        /// Replaces the target's whole list; entries the target had before are dropped, not merged.
        /// </summary>
        public void CopyTo(CToolStripList cToolStripList)
        {
            // 每个工具栏复制成同类型的新对象，两个列表互不影响
            cToolStripList.tList = tList.ConvertAll(p =>
            {
                // Activator needs a public parameterless constructor on each runtime type. The
                // virtual CopyTo then lets each subclass copy its own fields as well as the base
                // ones.
                CToolStripBase cTool = (CToolStripBase)Activator.CreateInstance(p.GetType());
                p.CopyTo(cTool);
                return cTool;
            });
        }
        /// <summary>
        /// 重置  默认值
        /// </summary>
        public void DefaultData()
        {
            Clear();
            SetDefTools();
        }

        #region 属性

        /// <summary>
        /// 获取工具栏类数组
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public CToolStripBase this[int index]
        {
            get
            {
                return this.tList[index];
            }
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public int Count
        {
            get
            {
                return this.tList.Count;
            }
        }

        #endregion
        #region 公共方法

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="ThisObj"></param>
        public void Add(CToolStripBase ThisObj)
        {
            this.tList.Add(ThisObj);
        }

        /// <summary>
        /// 删除指定
        /// </summary>
        /// <param name="ThisObj"></param>
        public void Remove(CToolStripBase ThisObj)
        {
            this.tList.Remove(ThisObj);
        }

        /// <summary>
        /// 删除指定
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            this.tList.RemoveAt(index);
        }

        /// <summary>
        ///清空
        /// </summary>
        public void Clear()
        {
            this.tList.Clear();
        }

        /// <summary>
        ///设置默认工具
        /// </summary>
        public bool SetDefTools()
        {
            // The creation order fixes the initial list order: AutoTool first, AngleDisTool last.
            CreateToolBase(Inspect_Model.enumToolStripType.AutoTool);
            CreateToolBase(Inspect_Model.enumToolStripType.ManTool);
            CreateToolBase(Inspect_Model.enumToolStripType.ConTool);
            CreateToolBase(Inspect_Model.enumToolStripType.LocTolTool);
            CreateToolBase(Inspect_Model.enumToolStripType.ShapeTool);
            CreateToolBase(Inspect_Model.enumToolStripType.PcsTool);
            CreateToolBase(Inspect_Model.enumToolStripType.WorkPlnTool);
            CreateToolBase(Inspect_Model.enumToolStripType.MeasureTool);
            CreateToolBase(Inspect_Model.enumToolStripType.AngleDisTool);
            return true;
        }

        /// <summary>
        ///查找工具
        /// </summary>
        public CToolStripBase Find(Inspect_Model.enumToolStripType toolType)
        {
            // The Nu type returns null at once and never creates an entry.
            if (toolType == Inspect_Model.enumToolStripType.Nu) return null;
            CToolStripBase cTool = null;
            // Scanning backward keeps the entry with the highest index and removes earlier
            // duplicates; removing at i does not shift the indices still to be visited. Example:
            // [Auto, Man, Auto] keeps the third entry and deletes the first, leaving [Man, Auto].
            for(int i=this.Count-1; i>=0; i--)
            {
                if(toolType == this[i].toolType)
                {
                    if (cTool == null) cTool = this[i];
                    else this.tList.RemoveAt(i);                               // 删除重复
                }
            }
            // When no entry was found, CreateToolBase appends a new default one and the recursive
            // call finds it.
            if (cTool == null)
            {
                CreateToolBase(toolType);
                cTool = Find(toolType);
            }
            return cTool;
        }

        /// <summary>
        ///删除工具
        /// </summary>
        public bool DeleteTool(Inspect_Model.enumToolStripType toolType)
        {
            for (int i = this.Count - 1; i >= 0; i--)
            {
                // Null entries are removed together with every entry of the requested type; the
                // result is true in every case.
                if (this[i] == null || toolType == this[i].toolType)
                {
                    this.tList.RemoveAt(i);
                }
            }
            return true;
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// Each case builds the subclass for the type, sets toolType and a default DefLoc of 0, 1
        /// or 2, appends the object and returns it. Any other type returns null and appends
        /// nothing.
        /// </summary>
        public CToolStripBase CreateToolBase(Inspect_Model.enumToolStripType toolType)
        {
            switch (toolType)
            {
                case Inspect_Model.enumToolStripType.AutoTool:
                    CAutoToolStrip cAutoTool = new CAutoToolStrip();
                    cAutoTool.toolType = Inspect_Model.enumToolStripType.AutoTool;
                    cAutoTool.DefLoc = 1;
                    tList.Add(cAutoTool);
                    return cAutoTool;
                case Inspect_Model.enumToolStripType.ManTool:
                    CManToolStrip cManTool = new CManToolStrip();
                    cManTool.toolType = Inspect_Model.enumToolStripType.ManTool;
                    cManTool.DefLoc = 1;
                    tList.Add(cManTool);
                    return cManTool;
                case Inspect_Model.enumToolStripType.ConTool:
                    CConToolStrip cConTool = new CConToolStrip();
                    cConTool.toolType = Inspect_Model.enumToolStripType.ConTool;
                    cConTool.DefLoc = 2;
                    tList.Add(cConTool);
                    return cConTool;
                case Inspect_Model.enumToolStripType.LocTolTool:
                    CLocTolToolStrip cLocTolTool = new CLocTolToolStrip();
                    cLocTolTool.toolType = Inspect_Model.enumToolStripType.LocTolTool;
                    cLocTolTool.DefLoc = 2;
                    tList.Add(cLocTolTool);
                    return cLocTolTool;
                case Inspect_Model.enumToolStripType.ShapeTool:
                    CShaTolToolStrip cShaTolTool = new CShaTolToolStrip();
                    cShaTolTool.toolType = Inspect_Model.enumToolStripType.ShapeTool;
                    cShaTolTool.DefLoc = 2;
                    tList.Add(cShaTolTool);
                    return cShaTolTool;
                case Inspect_Model.enumToolStripType.PcsTool:
                    CPCSToolStrip cPCSTool = new CPCSToolStrip();
                    cPCSTool.toolType = Inspect_Model.enumToolStripType.PcsTool;
                    cPCSTool.DefLoc = 0;
                    tList.Add(cPCSTool);
                    return cPCSTool;
                case Inspect_Model.enumToolStripType.WorkPlnTool:
                    CSafePlnToolStrip cSafePlnTool = new CSafePlnToolStrip();
                    cSafePlnTool.toolType = Inspect_Model.enumToolStripType.WorkPlnTool;
                    cSafePlnTool.DefLoc = 0;
                    tList.Add(cSafePlnTool);
                    return cSafePlnTool;
                case Inspect_Model.enumToolStripType.MeasureTool:
                    CMeasureToolStrip cMeasureTool = new CMeasureToolStrip();
                    cMeasureTool.toolType = Inspect_Model.enumToolStripType.MeasureTool;
                    cMeasureTool.DefLoc = 0;
                    tList.Add(cMeasureTool);
                    return cMeasureTool;
                case Inspect_Model.enumToolStripType.AngleDisTool:
                    CAngleDisToolStrip cAngleDisTool = new CAngleDisToolStrip();
                    cAngleDisTool.toolType = Inspect_Model.enumToolStripType.AngleDisTool;
                    cAngleDisTool.DefLoc = 2;
                    tList.Add(cAngleDisTool);
                    return cAngleDisTool;
                default:
                    return null;
            }
        }

        /// <summary>
        ///工具栏排序
        /// </summary>
        public bool SortToolStrip()
        {
            // OrderBy is stable, so entries with equal locations keep their list order. Example:
            // locations (10,0), (0,25), (5,0) become (5,0), (10,0), (0,25), sorted by ascending Y
            // and then ascending X.
            tList = tList.OrderBy(p => p.Loc.Y).ThenBy(p => p.Loc.X).ToList();
            return true;
        }

        /// <summary>
        ///补充工具栏 - 避免关键工具栏不存在
        /// </summary>
        public bool SupplyToolStrip()
        {
            // Each Find call creates the tool if it is missing and removes duplicates of it, so
            // afterwards each of the nine types appears exactly once.
            Find(Inspect_Model.enumToolStripType.AutoTool);
            Find(Inspect_Model.enumToolStripType.ManTool);
            Find(Inspect_Model.enumToolStripType.ConTool);
            Find(Inspect_Model.enumToolStripType.LocTolTool);
            Find(Inspect_Model.enumToolStripType.ShapeTool);
            Find(Inspect_Model.enumToolStripType.PcsTool);
            Find(Inspect_Model.enumToolStripType.WorkPlnTool);
            Find(Inspect_Model.enumToolStripType.MeasureTool);
            Find(Inspect_Model.enumToolStripType.AngleDisTool);
            return true;
        }
        #endregion

        #region 序列化、反序列化支持信息
        //构造函数，反序列化支持
        protected CToolStripList(SerializationInfo info, StreamingContext context)
        {
            // The field initializer creates an empty tList but DefaultData is not called, so the
            // loaded list replaces the empty one. An unknown tag leaves the list empty, and
            // SupplyToolStrip can refill it.
            var Ver = info.GetValue("enumToolStripList_Ver", typeof(enumToolStripList_Ver));
            if (Ver != null)
            {
                switch (((enumToolStripList_Ver)Ver))
                {
                    case enumToolStripList_Ver.versionNum_201902:
                        tList = (List<CToolStripBase>)info.GetValue("tList", typeof(List<CToolStripBase>));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 对象数据序列化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumToolStripList_Ver", enumToolStripList_Ver.versionNum_201902);
            // Each entry is serialized by its own GetObjectData, so subclass data such as the
            // CAutoToolStrip flags travels with it.
            info.AddValue("tList", tList);
        }
        #endregion
    }
}
