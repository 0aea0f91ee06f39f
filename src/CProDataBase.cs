/*
 * Describes one kind of program header node by a base name, a counter and a node type, and
 * produces CProgNodeData objects from them. GetProg builds a fresh node named from the name and
 * the counter. Copy duplicates the description, including a clone of the last node. The
 * ISerializable members store and restore the four values under a version tag.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 程序头部节点包含信息
    /// </summary>
    [Serializable]
    public class CProDataBase : ISerializable
    {
        /// <summary>
        /// 序列化使用的版本号
        /// </summary>
        private enum eProDataBase_Ver
        {
            /// <summary>
            /// The deserializing constructor reads the fields only when this exact value is found.
            /// </summary>
            versionNum_201902 = 201902
        }

        /// <summary>
        /// 图元记录计数
        /// </summary>
        public int iCount { get; set; }

        /// <summary>
        /// 图元记录名称
        /// </summary>
        public string sName { get; set; } = "";

        /// <summary>
        /// 图元记录类型
        /// </summary>
        public enumProgNodeType eProgType { get; set; }

        /// <summary>
        /// 图元记录
        /// </summary>
        public CProgNodeData cProg { get; set; }

        /// <summary>
        /// 构造
        /// </summary>
        public CProDataBase(enumProgNodeType eProg, string name)
        {
            // The counter starts at zero, and no method in this class changes it.
            iCount = 0;
            eProgType = eProg;
            sName = name;
            cProg = new CProgNodeData();
        }

        /// <summary>
        /// 得到图元对象
        /// </summary>
        /// <returns>程序头部节点数据</returns>
        public CProgNodeData GetProg()
        {
            // Each call replaces cProg with a new node. For example, sName "Plane" with iCount 2
            // gives the name "Plane2"; the counter is not advanced here.
            cProg = new CProgNodeData();
            cProg.Name = this.sName + this.iCount;
            cProg.eNodeType = this.eProgType;
            return this.cProg;
        }

        /// <summary>
        /// 数据拷贝
        /// </summary>
        /// <returns>数据拷贝</returns>
        public CProDataBase Copy()
        {
            // The node built by the constructor is replaced at once by a clone of cProg, so the
            // copy does not share that node with the original.
            CProDataBase info = new CProDataBase(enumProgNodeType.NULL, "")
            {
                iCount = this.iCount,
                eProgType = this.eProgType,
                sName = this.sName,
                cProg = this.cProg.Clone()
            };

            return info;
        }

        #region GetObjectData 实现

        /// <summary>
        /// 序列化函数
        /// </summary>
        /// <param name="info">序列化属性对象</param>
        /// <param name="context">上下文序列化位置</param>
        protected CProDataBase(SerializationInfo info, StreamingContext context)
        {
            // For an unrecognized version nothing is set, and cProg is left null because it has no
            // initializer.
            object p = info.GetValue("eProDataBase_Ver", typeof(eProDataBase_Ver));
            if (p is eProDataBase_Ver)
            {
                eProDataBase_Ver ver = (eProDataBase_Ver)p;
                switch (ver)
                {
                    case eProDataBase_Ver.versionNum_201902:
                        {
                            iCount = (int)info.GetValue("iCount", typeof(int));
                            eProgType = (enumProgNodeType)info.GetValue("eProgType", typeof(enumProgNodeType));
                            sName = (string)info.GetValue("sName", typeof(string));
                            cProg = (CProgNodeData)info.GetValue("cProg", typeof(CProgNodeData));
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// 序列化函数
        /// </summary>
        /// <param name="info">序列化属性对象</param>
        /// <param name="context">上下文序列化位置</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Keys written here must match the names read back in the deserializing constructor.
            info.AddValue("eProDataBase_Ver", eProDataBase_Ver.versionNum_201902);
            info.AddValue("iCount", this.iCount);
            info.AddValue("eProgType", this.eProgType);
            info.AddValue("sName", this.sName);
            info.AddValue("cProg", this.cProg);
        }

        #endregion GetObjectData 实现
    }
}
