/*
 * Describes one entry of a function tree: its level, a name used as the unique key, a display
 * value, the parent's name and a use state. It can be copied into an existing object or cloned. It
 * serializes itself under a version tag, so saved data can be read back by the protected
 * constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable()]
    public class CFunction : ISerializable
    {
        /// <summary>
        /// Tag 201902 is written on save and is the only value the reader accepts.
        /// </summary>
        private enum enumFunction_Ver { versionNum_201902 = 201902 };

        #region 属性
        /// <summary>
        ///功能树级数
        /// </summary>
        public int Level { get; set; }

        /// <summary>
        /// 功能名称（NameID）：唯一标识
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisValue { get; set; } = "";

        /// <summary>
        /// 父级名称
        /// </summary>
        public string ParentName { get; set; } = "";

        /// <summary>
        /// 使用状态
        /// </summary>
        public enumFunUseState FunUseState { get; set; } = enumFunUseState.Use;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public CFunction() { }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="lev">树级数</param>
        /// <param name="name">功能名称：唯一标识</param>
        /// <param name="dis">显示名称</param>
        /// <param name="par">父节点名称</param>
        public CFunction(int lev, string name, string dis, string par)
        {
            // Null or empty strings are skipped, so those properties keep their initializer value
            // of an empty string; the use state is set to Use in every case.
            this.Level = lev;
            if (!string.IsNullOrEmpty(name))
                this.Name = name;
            if (!string.IsNullOrEmpty(dis))
                this.DisValue = dis;
            if (!string.IsNullOrEmpty(par))
                this.ParentName = par;
            this.FunUseState = enumFunUseState.Use;
        }
        #endregion

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="cFun"></param>
        /// <returns></returns>
        public bool CopyTo(CFunction cFun)
        {
            // Overwrites every property of an existing object and always returns true, while Copy
            // below builds a new object with the same values.
            cFun.Level = this.Level;
            cFun.Name = this.Name;
            cFun.DisValue = this.DisValue;
            cFun.ParentName = this.ParentName;
            cFun.FunUseState = this.FunUseState;
            return true;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public CFunction Copy()
        {
            // Uses the parameterless constructor and an object initializer, so the null and empty
            // checks of the four-argument constructor do not run; null values are copied as they
            // are.
            return new CFunction()
            {
                Level = this.Level,
                Name = this.Name,
                DisValue = this.DisValue,
                ParentName = this.ParentName,
                FunUseState = this.FunUseState
            };
        }
 
        #region 序列化、反序列化支持信息
        //构造函数，反序列化支持
        protected CFunction(SerializationInfo info, StreamingContext context)
        {
            var Ver = info.GetValue("enumFunction_Ver", typeof(enumFunction_Ver));
            // An unknown tag reads nothing and leaves the defaults: level 0, empty strings and the
            // Use state.
            if (Ver != null)
            {
                switch (((enumFunction_Ver)Ver))
                {
                    case Inspect_Model.CFunction.enumFunction_Ver.versionNum_201902:
                        Level = (int)info.GetValue("Level", typeof(int));
                        Name = (string)info.GetValue("Name", typeof(string));
                        DisValue = (string)info.GetValue("DisValue", typeof(string));
                        ParentName = (string)info.GetValue("ParentName", typeof(string));
                        FunUseState = (enumFunUseState)info.GetValue("FunUseState", typeof(enumFunUseState));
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
            // Key names here must match the ones read in the deserialization constructor.
            info.AddValue("enumFunction_Ver", enumFunction_Ver.versionNum_201902);
            info.AddValue("Level", Level);
            info.AddValue("Name", Name);
            info.AddValue("DisValue", DisValue);
            info.AddValue("ParentName", ParentName);
            info.AddValue("FunUseState", FunUseState);
        }
        #endregion
    }
}
