/*
 * Creation data with no fields of its own; both constructors defer entirely to CEleCreateData.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CCreateExport : CEleCreateData
    {
        public CCreateExport() { }

        protected CCreateExport(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
