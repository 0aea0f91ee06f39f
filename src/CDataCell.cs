/*
 * Holds the output flag, display flag and name of one data cell. It copies them to another cell
 * through the virtual CopyTo and saves them through ISerializable with a version tag stored under
 * the key "versionNum".
 */
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [System.Serializable()]
    public class CDataCell : ISerializable
    {
        private enum enumDataCell_Ver
        {
            versionNum_201902 = 201902
        }
        /// <summary>
        /// Both flags default to true and the name defaults to "", and the reading constructor
        /// leaves these defaults in place when the version is not recognised.
        /// </summary>
        public bool bOutput { get; set; } = true;
        public bool bDisplay { get; set; } = true;
        public string sName { get; set; } = "";
        public CDataCell()
        { }
        /// <summary>
        /// Returns false and changes nothing when the target is null. Otherwise it copies the three
        /// members and returns true. Being virtual, derived cells can extend it.
        /// </summary>
        public virtual bool CopyTo(CDataCell cData)
        {
            if (cData == null)
            {
                return false;
            }
            cData.bDisplay = this.bDisplay;
            cData.bOutput = this.bOutput;
            cData.sName = this.sName;
            return true;
        }





        #region 序列化函数
        /// <summary>
        /// The tag is read under "versionNum", the same key GetObjectData writes. Only
        /// versionNum_201902 loads the values.
        /// </summary>
        protected CDataCell(SerializationInfo info, StreamingContext context)
        {
            //序列化函数
            object cCheckVer = info.GetValue("versionNum", typeof(enumDataCell_Ver));
            if (cCheckVer != null)
            {
                switch ((enumDataCell_Ver)cCheckVer)
                {
                    case enumDataCell_Ver.versionNum_201902:
                        bOutput = (bool)info.GetValue("bOutput", typeof(bool));
                        bDisplay = (bool)info.GetValue("bDisplay", typeof(bool));
                        sName = (string)info.GetValue("sName", typeof(string));
                        break;


                }
            }
        }



        /// <summary>
        /// Writes the tag and the three members under the keys the reading constructor expects.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {

            info.AddValue("versionNum", enumDataCell_Ver.versionNum_201902);
            info.AddValue("bOutput", bOutput);
            info.AddValue("bDisplay", bDisplay);
            info.AddValue("sName", sName);


        }
        #endregion
    }
}
