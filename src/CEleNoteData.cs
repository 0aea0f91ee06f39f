/*
 * Stores an element's note text and its display settings, and copies them either fully or as style
 * only. Both are serialized under a version tag, while the owning element data and parameters are
 * attached through SetData and are not saved.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    /// <summary>
    /// 元素的批注：批注文字及其显示设置
    /// </summary>
    [Serializable]
    public class CEleNoteData : ISerializable
    {
        public string sNote { get; set; } = "";

        public CNoteSetItem cNoteSet { get; set; } = new CNoteSetItem();

        //所属元素的数据和参数，不保存
        public CEleData cEleData { get; private set; }
        /// <summary>
        /// CElementFactory calls SetData after building the element's parts; a deserialized note
        /// keeps both references null until SetData is called again.
        /// </summary>
        public CElementPara cElePara { get; private set; }

        public CEleNoteData()
        {
        }

        public void SetData(CEleData cData, CElementPara cPara)
        {
            this.cEleData = cData;
            this.cElePara = cPara;
        }

        /// <summary>
        /// Copies the text and then the style; a null target returns false before anything is
        /// written.
        /// </summary>
        public bool CopyTo(CEleNoteData cNote)
        {
            if (cNote == null)
            {
                return false;
            }
            cNote.sNote = sNote;
            return StyleCopyTo(cNote);
        }

        /// <summary>
        /// 只复制显示样式
        /// </summary>
        public bool StyleCopyTo(CEleNoteData cNote)
        {
            if (cNote == null)
            {
                return false;
            }
            // Writes into the target's existing cNoteSet object through CNoteSetItem.CopyTo rather
            // than replacing that object.
            cNoteSet.CopyTo(cNote.cNoteSet);
            return true;
        }

        #region 序列化
        public enum enumCEleNoteData_Ver
        {
            versionNum_202612 = 202612,
        }

        /// <summary>
        /// A version tag other than 202612 leaves the empty note and the default settings.
        /// </summary>
        protected CEleNoteData(SerializationInfo info, StreamingContext context)
        {
            if (info.GetValue("enumCEleNoteData_Ver", typeof(enumCEleNoteData_Ver)) is enumCEleNoteData_Ver ver && ver == enumCEleNoteData_Ver.versionNum_202612)
            {
                sNote = (string)info.GetValue("sNote", typeof(string));
                cNoteSet = (CNoteSetItem)info.GetValue("cNoteSet", typeof(CNoteSetItem));
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumCEleNoteData_Ver", enumCEleNoteData_Ver.versionNum_202612);
            info.AddValue("sNote", sNote);
            info.AddValue("cNoteSet", cNoteSet);
        }
        #endregion
    }
}
