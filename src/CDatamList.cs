/*
 * Keeps an ordered list of definition/element name pairs with lookups by either name. Lookups scan
 * from the front and return the first match, so with duplicate definition names only the earliest
 * entry is found. Ownership is mixed: plain Add, Insert and Replace by index keep the caller's
 * object, while Add with replacement, Replace by name and Copy store copies. The list is
 * serialized whole under the key DatamEles with a version tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CDatamList : ISerializable
    {
        private enum enumDatamList_Ver
        {
            versionNum_201902 = 201902,
        }
        public int Count
        {
            get { return this.cBases.Count; }
        }

        protected List<CDatamEle> cBases = new List<CDatamEle>();

        public CDatamList()
        {
        }

        /// <summary>
        /// Unlike Get, out-of-range indices are not checked here and throw from the underlying
        /// list.
        /// </summary>
        public CDatamEle this[int index]
        {
            get { return cBases[index]; }
            set { cBases[index] = value; }
        }

        public void Add(CDatamEle cBase)
        {
            // Null is ignored; the object itself is stored, not a copy, and duplicate names are
            // allowed.
            if (cBase == null)
                return;

            cBases.Add(cBase);
        }

        public void Add(CDatamEle cBase, bool IsReplaceRepeat)
        {
            if (cBase == null)
                return;

            // The first entry with the same definition name is overwritten by a copy of cBase and
            // nothing is appended; otherwise, or when no entry matches, cBase itself is appended.
            // E.g. entries A and B plus a new A replace index 0 and Count stays 2.
            if (IsReplaceRepeat)
            {
                for (int i = 0; i < cBases.Count; i++)
                {
                    if (cBase.sDefName == cBases[i].sDefName)
                    {
                        cBases[i] = cBase.Copy();
                        return;
                    }
                }
            }

            cBases.Add(cBase);
        }

        public CDatamEle Get(int Index)
        {
            if (Index < 0 || Index >= cBases.Count)
                return null;

            return cBases[Index];
        }

        public CDatamEle GetEleByDef(string sDef)
        {
            // Null or empty input returns null before scanning, so an entry whose definition name
            // is empty can't be found here.
            if (sDef == null || sDef == "")
                return null;

            for (int i = 0; i < cBases.Count; i++)
            {
                if (sDef == cBases[i].sDefName)
                {
                    return cBases[i];
                }
            }

            return null;
        }

        public CDatamEle GetEleByEleName(string sEleName)
        {
            // Same rule as GetEleByDef but matched on the bound element name; an entry bound to an
            // empty name is unreachable here.
            if (sEleName == null || sEleName == "")
                return null;

            for (int i = 0; i < cBases.Count; i++)
            {
                if (sEleName == cBases[i].sEleName)
                {
                    return cBases[i];
                }
            }

            return null;
        }

        public int GetIndexByDef(string sDef)
        {
            // Gives the position of the first matching definition for use with the index-based
            // members, or -1.
            if (sDef == null || sDef == "")
                return -1;

            for (int i = 0; i < cBases.Count; i++)
            {
                if (sDef == cBases[i].sDefName)
                {
                    return i;
                }
            }

            return -1;
        }

        public string GetEleName(string sDef)
        {
            // An empty result can't tell a missing definition from one bound to an empty element
            // name.
            if (sDef == null || sDef == "")
                return "";

            for (int i = 0; i < cBases.Count; i++)
            {
                if (sDef == cBases[i].sDefName)
                {
                  return cBases[i].sEleName;
                }
            }

            return "";
        }

        public bool DelDefName(string sDef ,string sEle)
        {
            // Both names must be non-empty and match the same entry; only the first such entry is
            // removed and true returned, otherwise false.
            if (string.IsNullOrEmpty(sDef) || string.IsNullOrEmpty(sEle))
                return false;

            for (int i = 0; i < cBases.Count; i++)
            {
                if (sDef == cBases[i].sDefName && sEle == cBases[i].sEleName)
                {
                    this.cBases.RemoveAt(i);
                    return true;
                }
            }

            return false;
        }

        public CDatamList Copy()
        {
            CDatamList cRes = new CDatamList();
            // Each entry goes through CDatamEle.Copy, so the result shares no entries with this
            // list.
            for (int i = 0; i < cBases.Count; i++)
            {
                cRes.Add(cBases[i].Copy());
            }
            return cRes;
        }
        public void RemoveAt(int Index)
        {
            cBases.RemoveAt(Index);
        }
        public void RemoveRange(int SIndex, int EIndex)
        {
            // The second argument is passed to List.RemoveRange as a count, not an end index: (2,
            // 3) removes indices 2, 3 and 4; out-of-range values throw.
            cBases.RemoveRange(SIndex, EIndex);
        }
        public void Clear()
        {
            cBases.Clear();
        }
        public void Insert(int Index, CDatamEle cBase)
        {
            // No null check here, unlike Add.
            cBases.Insert(Index, cBase);
        }

        public void Replace(int Index, CDatamEle cBase)
        {
            // Out-of-range indices are ignored; the given object is stored as is, not copied.
            if (Index < 0 || Index >= cBases.Count)
                return;
            cBases[Index] = cBase;
        }

        public void Replace(string sOldDefName, CDatamEle cBase)
        {
            // Every entry with that definition name is replaced, each by its own copy of cBase, so
            // later changes to cBase don't reach the list.
            for (int i = 0; i < cBases.Count; i++)
            {
                if (sOldDefName == cBases[i].sDefName)
                {
                    cBases[i] = cBase.Copy();
                }
            }
        }



        // Special constructor (used when deserializing) which
        // takes a streaming context.
        protected CDatamList(SerializationInfo info, StreamingContext context)
        {
            Object objVer = info.GetValue("enumDatamList_Ver", typeof(enumDatamList_Ver));
            if (objVer != null)
            {
                if (objVer is enumDatamList_Ver)
                {
                    enumDatamList_Ver enumTmp = (enumDatamList_Ver)objVer;
                    switch (enumTmp)
                    {
                        case enumDatamList_Ver.versionNum_201902:
                            {
                                // The deserialized list replaces the one from the field
                                // initializer; an unknown version keeps that empty list.
                                this.cBases = (List<CDatamEle>)info.GetValue("DatamEles", typeof(List<CDatamEle>));
                                break;
                            }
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
            info.AddValue("enumDatamList_Ver", enumDatamList_Ver.versionNum_201902);
            info.AddValue("DatamEles", this.cBases);
        }
    }
}
