/*
 * Pairs an extension definition name with the name of the element bound to it, as a serializable
 * value. Copy makes a new pair with the same two strings. The serialization constructor and
 * GetObjectData exchange both names under a version tag, and 201902 is the only version written or
 * read.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CDatamEle : ISerializable
    {
        private enum enumDatamEle_Ver
        {
            versionNum_201902 = 201902,
        }
        public CDatamEle(String sDef, String sEle)
        {
            // The arguments overwrite the empty-string initializers, so a null passed in is stored
            // as null.
            this.sDefName = sDef;
            this.sEleName = sEle;
        }
        /// <summary>
        /// 扩展定义名称
        /// </summary>
        public String sDefName { get; set; } = "";
        /// <summary>
        /// //绑定元素名称
        /// </summary>
        public String sEleName { get; set; } = "";

        /// <summary>
        /// CDatamList relies on this when it replaces entries, copies the whole list, or replaces
        /// by name.
        /// </summary>
        public CDatamEle Copy()
        {
            return new CDatamEle(sDefName, sEleName);
        }
        // Special constructor (used when deserializing) which
        // takes a streaming context.
        protected CDatamEle(SerializationInfo info, StreamingContext context)
        {
            Object objVer = info.GetValue("enumDatamEle_Ver", typeof(enumDatamEle_Ver));
            if (objVer != null)
            {
                if (objVer is enumDatamEle_Ver)
                {
                    enumDatamEle_Ver enumTmp = (enumDatamEle_Ver)objVer;
                    switch (enumTmp)
                    {
                        case enumDatamEle_Ver.versionNum_201902:
                            {
                                this.sDefName = (String)info.GetValue("sDefName", typeof(String));
                                this.sEleName = (String)info.GetValue("sEleName", typeof(String));
                                break;
                            }
                        // Any other version leaves both names as empty strings.
                        default:
                            {
                                break;
                            }
                    }
                }
            }

        }
        // Virtual method that gets called (indirectly) by Serialize.
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumDatamEle_Ver", enumDatamEle_Ver.versionNum_201902);
            info.AddValue("sDefName", this.sDefName);
            info.AddValue("sEleName", this.sEleName);
        }
       
    }
}
