/*
 * Holds creation data for a geometric tolerance: a projection, a direction, the names of the
 * target elements and a standard name. It copies these to another instance and writes them through
 * binary serialization tagged with version 202109. It still reads streams tagged 201902, which
 * lack the standard name. The constructor tags the base construction type as ToleranceGD.
 */
using CoordSystem;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using CodeData;

namespace Inspect_Model
{
    [Serializable]
    public class CCreateGDT : CEleCreateData
    {

        /// <summary>
        /// Names of the toleranced elements; CopyTo gives the target its own list.
        /// </summary>
        public List<string> cTargets { get; set; } = new List<string>();
        public string sStdName { get; set; } = "";
#region 序列化相关

        public enum enumCCreateGDT_Ver
        {
            versionNum_201902 = 201902,
            /// <summary>
            /// 202109 added sStdName, and GetObjectData always writes this newer value.
            /// </summary>
            versionNum_202109 = 202109,
        }

        public CCreateGDT()
        {
            eContructType = enumEleContructType.ToleranceGD;
        }

        /// <summary>
        /// No initializer, so both enums start at their zero value until set, copied or
        /// deserialized.
        /// </summary>
        public enumProjection eProj { get; set; }
        public enumDIR eDir { get; set; }

        public override bool CopyTo(CEleCreateData cCreateData)
        {
            // Base data is copied before the type check, so an unsuitable target still receives it
            // while false is returned.
            base.CopyTo(cCreateData);
            CCreateGDT cGDTCreate = cCreateData as CCreateGDT;
            if (cGDTCreate == null)
                return false;
            cGDTCreate.eProj = eProj;
            cGDTCreate.eDir = eDir;
            cGDTCreate.cTargets = new List<string>(cTargets);
            cGDTCreate.sStdName = sStdName;
            return true;
        }
        protected CCreateGDT(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Object objVer = info.GetValue("enumCCreateGDT_Ver", typeof(enumCCreateGDT_Ver));
            if (objVer != null)
            {
                if (objVer is enumCCreateGDT_Ver)
                {
                    enumCCreateGDT_Ver enumTmp = (enumCCreateGDT_Ver)objVer;
                    switch (enumTmp)
                    {
                        // Older streams have no sStdName entry, so it keeps its empty-string
                        // initializer.
                        case enumCCreateGDT_Ver.versionNum_201902:
                            {
                                //反序列化对象
                                eProj =(enumProjection) info.GetValue("eProj", typeof(enumProjection));
                                this.eDir = (enumDIR)info.GetValue("eDir", typeof(enumDIR));

                                this.cTargets = (List<string>)info.GetValue("cTargets", typeof(List<string>));
                                break;
                            }
                        case enumCCreateGDT_Ver.versionNum_202109:
                            {
                                //反序列化对象
                                eProj = (enumProjection)info.GetValue("eProj", typeof(enumProjection));
                                this.eDir = (enumDIR)info.GetValue("eDir", typeof(enumDIR));

                                this.cTargets = (List<string>)info.GetValue("cTargets", typeof(List<string>));
                                this.sStdName = (string)info.GetValue("sStdName", typeof(string));
                                break;
                            }
                        // An unknown version reads nothing, leaving every field of this class at
                        // its default.
                        default:
                            {
                                break;
                            }
                    }
                }
            }

        }
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("enumCCreateGDT_Ver", enumCCreateGDT_Ver.versionNum_202109);
            info.AddValue("eProj", eProj);
            info.AddValue("eDir", eDir);

            info.AddValue("cTargets", this.cTargets);
            info.AddValue("sStdName", this.sStdName);
        }

        #endregion
    }
}
