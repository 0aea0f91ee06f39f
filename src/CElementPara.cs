/*
 * Holds the parameters shared by every measured element: index, name, type and the display and
 * output flags, together with a copy method and versioned serialization. By default an element has
 * index -1 and type Un, and it is both displayed and output.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inspect_Model
{
    /*! \brief 量測元素共同資料。
    */
    [Serializable]
    public class CElementPara : ISerializable
    {
        /*! \fn CElementPara()
            \brief Constructor.   
         */
        public CElementPara()
        {
        }

        public long nIndex { get; set; } = -1;

        public string sName { get; set; } = "";

        public enumEleType eType { get; set; } = enumEleType.Un;

        public Boolean bDisplay { get; set; } = true;

        /// <summary>
        /// CEleData.UpdateOutputState and UpdateDisplayState overwrite both flags from the flags of
        /// the element's items, and CElement.CopyTo carries them across through CopyTo.
        /// </summary>
        public Boolean bOutput { get; set; } = true;

        /// <summary>
        /// Overwrites all five properties of cPara, which must not be null; always returns true.
        /// </summary>
        public virtual Boolean CopyTo(CElementPara cPara)
        {
            cPara.nIndex = this.nIndex;
            cPara.sName = this.sName;
            cPara.eType = this.eType;
            cPara.bDisplay = this.bDisplay;
            cPara.bOutput = this.bOutput;

            return true;
        }
        #region 序列化
        public enum enumCElementPara_Ver
        {
            versionNum_201902 = 201902
        }

        //反序列化必須實現的構造函數
        protected CElementPara(SerializationInfo info, StreamingContext context)
        {
            // A record without this tag makes GetValue throw; any other tag value falls to default
            // and leaves the defaults in place.
            object objRes = info.GetValue("enumCElementPara_Ver", typeof(enumCElementPara_Ver));
            if (objRes == null)
            {
                return;
            }

            enumCElementPara_Ver enumVer;
            if (!(objRes is enumCElementPara_Ver))
            {
                return;
            }

            enumVer = (enumCElementPara_Ver)objRes;
            switch (enumVer)
            {
                case enumCElementPara_Ver.versionNum_201902:
                    {
                        // Fields are read by name, so their order here does not have to match the
                        // order in GetObjectData.
                        this.nIndex = (long)info.GetValue("nIndex", typeof(long));
                        this.eType = (enumEleType)info.GetValue("eType", typeof(enumEleType));
                        this.bDisplay = (Boolean)info.GetValue("bDisplay", typeof(Boolean));

                        this.sName = (string)info.GetValue("sName", typeof(string));
                        this.bOutput = (Boolean)info.GetValue("bOutput", typeof(Boolean));
                    }
                    break;
                default:
                    break;
            }
        }
        //序列化必須實現的方法
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCElementPara_Ver", enumCElementPara_Ver.versionNum_201902);
            info.AddValue("nIndex", this.nIndex);
            info.AddValue("eType", this.eType);
            info.AddValue("bDisplay", this.bDisplay);

            info.AddValue("sName", this.sName);
            info.AddValue("bOutput", this.bOutput);
        }
        #endregion
    };
}
