/*
 * Bundles one measured element, made up of its data, creation data, parameters, note data and
 * output data, and keeps the links between these parts consistent. Build, CopyTo and the
 * deserialization constructor each end by pointing the note data, creation data and element data
 * at the parts of the same element. CreateOutputData rebuilds cOutputData from the parameters, the
 * optional creation data and the items the element data contributes. The virtual hooks return
 * fixed defaults here for subclasses to override.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inspect_Model
{
    /*! CElement
       \brief 所有元素。
    */
    //反序列化必須的語句
    [Serializable]
    public class CElement : ISerializable
    {
        public CEleData cData;
        public CEleCreateData cCreateData;
        public CEC_EleData cEcData;
        /// <summary>
        /// cPara, cNoteData and cOutputData start as new objects, but cData and cCreateData start
        /// null and must be assigned before Build, CopyTo or CreateOutputData is called.
        /// </summary>
        public CElementPara cPara = new CElementPara();
        public CEleNoteData cNoteData = new CEleNoteData();
        public COutputData cOutputData = new COutputData();
        public CElement(string sContruct)
        {

        }
        public virtual bool IsDone()
        {
            return true;
        }
        public virtual void EvaluateOutput(IDataTransFormPcs IPcs = null)
        {

        }
        public virtual int Build()
        {
            // Needs both cData and cCreateData to be non-null; returns 0.
            this.cNoteData.SetData(cData, cPara);
            cCreateData.SetEleData(cData);
            return 0;
        }
        public virtual CProgNodeData CreateProgram()
        {
            return null;
        }
        public int CreateOutputData()
        {
            // Calls Reset before refilling; the coordinate, PCS name and unit fields of the title
            // are set only when creation data exists, and cData then adds its own items through
            // GenOutputData.
            cOutputData.Reset();
            cOutputData.sOutputValue = this.cData.sInfo;
            cOutputData.cTitle.eType = cPara.eType;
            cOutputData.cTitle.sName = cPara.sName;
            if (this.cCreateData != null)
            {
                cOutputData.cTitle.eCoordType = cCreateData.eCoordType;
                cOutputData.cTitle.sPcsName = cCreateData.sPcsName;
                cOutputData.cTitle.eUnit = cCreateData.eUnit;
            }
            cData.GenOutputData(cOutputData);

            return 0;
        }
        public virtual bool CopyTo(CElement cEle)
        {
            if (null == cEle)
            {
                return false;
            }
            //copy command parser assist parameters	
            this.cPara.CopyTo(cEle.cPara);
            // The target's cData must not be null; creation data is copied only when this element
            // has some.
            this.cData.CopyTo(cEle.cData);
            if (this.cCreateData != null)
            {
                this.cCreateData.CopyTo(cEle.cCreateData);
            }
            this.cNoteData.CopyTo(cEle.cNoteData);
            this.cOutputData.CopyTo(cEle.cOutputData);

            // After copying, each target part is re-linked to the target's own cPara, cData and
            // cCreateData, so the links inside cEle name its own objects.
            cEle.cNoteData.SetData(cEle.cData, cEle.cPara);
            cEle.cData.SetElementPara(cEle.cPara);
            if (cEle.cCreateData != null)
            {
                cEle.cCreateData.SetEleData(cEle.cData);
            }
            cEle.cData.SetCreateData(cEle.cCreateData);
            return true;
        }
        /// <summary>複製公用資料到目標。</summary>
        /// <param name="cEle">目標。</param>
        /// <returns>
        /// 執行結果。
        /// <para>false:執行失敗。</para>
        /// <para>true:執行成功。</para>
        /// </returns>
        public virtual bool CopyPublicDataTo(CElement cEle)
        {
            if (null == cEle)
            {
                return false;
            }
            //copy command parser assist parameters	
            this.cPara.CopyTo(cEle.cPara);
            // Only the parameters, the data (just sInfo in the base class) and the note style are
            // copied; creation data, output data and the links inside cEle are left as they were.
            this.cData.CopyTo(cEle.cData);
            this.cNoteData.StyleCopyTo(cEle.cNoteData);
            return true;
        }

        public virtual int CalculateAssistPlane()
        {
            return -1;
        }

        #region 序列化
        enum enumCElement_Ver
        {
            versionNum_201902 = 201902
        }

        //反序列化必須實現的構造函數
        protected CElement(SerializationInfo info, StreamingContext context)
        {
            object objRes = info.GetValue("enumCElement_Ver", typeof(enumCElement_Ver));
            if (objRes == null)
            {
                return;
            }

            enumCElement_Ver enumVer;
            if (!(objRes is enumCElement_Ver))
            {
                return;
            }

            enumVer = (enumCElement_Ver)objRes;
            switch (enumVer)
            {
                case enumCElement_Ver.versionNum_201902:
                    {
                        this.cPara = (CElementPara)info.GetValue("cPara", typeof(CElementPara));
                        this.cData = (CEleData)info.GetValue("cData", typeof(CEleData));
                        this.cCreateData = (CEleCreateData)info.GetValue("cCreateData", typeof(CEleCreateData));
                        this.cNoteData = (CEleNoteData)info.GetValue("cNoteData", typeof(CEleNoteData));
                        this.cOutputData = (COutputData)info.GetValue("cOutputData", typeof(COutputData));

                        // Re-links the restored parts in the same way CopyTo does; this is how
                        // cData gets back its cCreateData, which CEleData does not serialize
                        // itself.
                        this.cNoteData.SetData(cData, cPara);
                        this.cData.SetElementPara(cPara);
                        if (this.cCreateData != null)
                        {
                            this.cCreateData.SetEleData(this.cData);
                        }
                        this.cData.SetCreateData(this.cCreateData);
                    }
                    break;
                default:
                    break;
            }
        }
        //序列化必須實現的方法
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // cEcData is not stored, so it is null after deserialization.
            info.AddValue("enumCElement_Ver", enumCElement_Ver.versionNum_201902);
            info.AddValue("cPara", cPara);
            info.AddValue("cData", cData);
            info.AddValue("cCreateData", cCreateData);
            info.AddValue("cNoteData", cNoteData);
            info.AddValue("cOutputData", cOutputData);
        }
        #endregion
    };
}
