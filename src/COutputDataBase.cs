/*
 * Base output record carrying a text value and a style, with Reset, CopyTo and a versioned save
 * and restore of both that subclasses extend by overriding.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class COutputDataBase
    {
        public COutputBasicStyle cStyle
        {
            get;
            set;
        }
        public string sOutputValue
        {
            get;
            set;
        } = "";
        public COutputDataBase()
        {
            sOutputValue = "";
            // The property is typed as COutputBasicStyle but starts as a COutputStyle instance;
            // CopyTo needs both this style and the target's style to be non-null.
            cStyle=new COutputStyle();
        }
        public virtual void Reset()
        {
            // Only the value is cleared; the style is kept.
            sOutputValue = "";
        }
        public virtual void CopyTo(COutputDataBase cOutData)
        {
            cOutData.sOutputValue = sOutputValue;
            cStyle.CopyTo(cOutData.cStyle);
        }
        private enum enumOutDataBase_Ver
        {
            versionNum_202003 = 202003,
        }
        /// <summary>
        /// An unmatched tag leaves the value empty from its initializer and cStyle null, since this
        /// constructor does not run the parameterless one.
        /// </summary>
        protected COutputDataBase(SerializationInfo info, StreamingContext context)
        {
            enumOutDataBase_Ver version = (enumOutDataBase_Ver)info.GetValue("enumOutDataBase_Ver", typeof(enumOutDataBase_Ver));
            switch (version)
            {
                case enumOutDataBase_Ver.versionNum_202003:
                    sOutputValue = (string)info.GetValue("sOutputValue", typeof(string));
                    cStyle = (COutputBasicStyle)info.GetValue("cStyle", typeof(COutputBasicStyle));

                    break;

            }
        }
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumOutDataBase_Ver", enumOutDataBase_Ver.versionNum_202003);
            info.AddValue("sOutputValue", sOutputValue);
            info.AddValue("cStyle", cStyle);
        }
    }
}
