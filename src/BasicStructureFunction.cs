/*
 * Defines the value cells of the inspection model, all derived from CDataCell: a single double, a
 * toleranced measurement item, a point and a direction vector. Points and vectors are each built
 * from three named double cells, so copying and serialization pass through to each component's own
 * methods. The tolerance item stores nominal, actual and target values next to a CTolData.
 * Evaluate writes the deviation into that CTolData before asking it for a result. Correct records
 * a standard/measured pair that GetCorrect then uses to rescale readings. Each serializable class
 * writes a version tag first, and its deserializing constructor reads the fields only for tags it
 * recognises.
 */
using System;

namespace Inspect_Model
{
    /// <summary>
    /// A named double cell. CItemPnt and CItemVec each hold three of these, one per component.
    /// </summary>
    [Serializable]
	public class CItemDou : CDataCell
    {
        /// <summary>
        /// Only zeroes the value. The name and the output and display flags keep whatever the base
        /// class gives them.
        /// </summary>
        public CItemDou()
        {
            dData = 0;
        }
        /// <summary>
        /// Used for the component cells of points and vectors. They start at 0 and are marked for
        /// both output and display.
        /// </summary>
        public CItemDou(string name )
        {
            dData = 0;
            this.sName = name;
            this.bOutput = true;
            this.bDisplay = true;
        }
        public CItemDou( double data,string name,bool output,bool display )
        {
            this.dData = data;
            this.sName = name;
            this.bOutput = output;
            this.bDisplay = display;
        }

        /// <summary>
        /// The only state this class adds to CDataCell.
        /// </summary>
        public double dData { get; set; }

        /// <summary>
        /// Copies the shared cell fields through the base first, then the value. cData must be a
        /// CItemDou, because the as-cast gives null for any other type.
        /// </summary>
        public override bool CopyTo(CDataCell cData)
        {
            if (null == cData)
                return false;
            base.CopyTo(cData);
            (cData as CItemDou).dData = this.dData;
            return true;
        }

        #region 序列化

        /// <summary>
        /// Version tag written ahead of the fields. Keep existing numbers unchanged so that saved
        /// streams still match.
        /// </summary>
        private enum enumItemDou_Ver
        {
            versionNum_201902 = 201902,
        }

        /// <summary>
        /// dData is read only when the stored tag is the known one. A stream with any other tag
        /// leaves dData at its default of 0.
        /// </summary>
        protected CItemDou(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info,context)
        {
            enumItemDou_Ver enumItemDou_Ver_ = (enumItemDou_Ver)info.GetValue("enumItemDou_Ver", typeof(enumItemDou_Ver));
            if (enumItemDou_Ver_ == enumItemDou_Ver.versionNum_201902)
            {
                this.dData = (double)info.GetValue("dData", typeof(double));
            }
        }

        /// <summary>
        /// These keys must match the ones read in the protected constructor. Values are looked up
        /// by name, so the order of the AddValue calls does not matter.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("enumItemDou_Ver", enumItemDou_Ver.versionNum_201902);
            info.AddValue("dData", this.dData);
        }
        #endregion
    }

    /// <summary>
    /// One measured characteristic with its tolerance. It holds nominal (dNormalValue), actual and
    /// target values, the tolerance data in T, and an optional standard/measured correction.
    /// </summary>
    [Serializable]
    public class CItemTol : CDataCell
    {
        public enumElementItem enumItem { get; set; }
        public double dNormalValue { get; set; }
        public double dActualValue { get; set; }
        public double dTargetValue { get; set; }
        /// <summary>
        /// Every constructor creates a fresh CTolData here. sOutName reads and writes through T, so
        /// T must not be null when the output name is used.
        /// </summary>
        public CTolData T { get; set; }

        public string sVar { get; set; } = "";
        /// <summary>
        /// dActCor and dStdCor hold the pair recorded by Correct, and dCor holds their difference.
        /// dCor starts at 1 and is put back to 1 by Reset and by loading the older stream layout.
        /// </summary>
        public double dActCor { get; set; }
        public double dStdCor { get; set; }
        public double dCor { get; set; } = 1;
        /// <summary>
        /// "1" means Correct has recorded a pair. GetCorrect only rescales in that state, and Reset
        /// clears it to empty.
        /// </summary>
        public string sState { get; set; } = "";
        /// <summary>
        /// Uses the enum's ToString text as the output name and leaves sName to the base class. It
        /// turns on output and display and sets the correction fields to their neutral values.
        /// </summary>
        public CItemTol(enumElementItem Item )
        {
            T = new CTolData();
            T.sOutName = Item.ToString();
            enumItem = Item;
            bOutput = true;
            bDisplay = true;
            dNormalValue = 0;
            dActualValue = 0;
            dTargetValue = 0;
            sVar = "";
            dActCor = 0;
            dStdCor = 0;
            dCor = 1;
            sState = "";
        }


        /// <summary>
        /// A null or empty Rename falls back to CPubData.ItemToString(Item), and the chosen text
        /// becomes both sName and the output name. Correction fields keep their initializer values:
        /// sVar and sState empty, dCor 1.
        /// </summary>
        public CItemTol(enumElementItem Item,string Rename,bool dis,bool output,bool preTol,double up,double dn)
        {
            T = new CTolData();
            this.enumItem = Item;
            if (Rename == null || Rename == "")
            {
                this.sName = CPubData.ItemToString(Item);
                T.sOutName = CPubData.ItemToString(Item);
            }
            else
            {
                this.sName = Rename;
                T.sOutName = Rename;
            }
            this.bOutput = output;
            this.bDisplay = dis;
            if (preTol)   //预留公差的时候，才更新
            {
                T.dUp = up;
                T.dDn = dn;
            }
        }

        /// <summary>
        /// Applies the same rules as the matching constructor to an existing item. It replaces T
        /// with a new CTolData, so earlier limits and results are dropped. Values and correction
        /// state are left as they were. Always returns true.
        /// </summary>
        public bool SetData(enumElementItem Item, string sRename, bool bDis, bool output, bool bPreTol, double up, double dn)
        {
            T = new CTolData();
            this.enumItem = Item;
            if (sRename == null || sRename == "")
            {
                this.sName = CPubData.ItemToString(Item);
                T.sOutName = CPubData.ItemToString(Item);
            }
            else
            {
                this.sName = sRename;
                T.sOutName = sRename;
            }
            this.bOutput = output;
            this.bDisplay = bDis;
            if (bPreTol)   //预留公差的时候，才更新
            {
                T.dUp = up;
                T.dDn = dn;
            }
            return true;
        }

        /// <summary>
        /// Stores the pair and sets dCor to standard minus measured, then activates the correction.
        /// For example, dStdAct 10.0 and dCurAct 9.8 give dCor 0.2. Always returns 0.
        /// </summary>
        public  int Correct(double dStdAct, double dCurAct)
        {
            this.dActCor = dCurAct;
            this.dStdCor = dStdAct;
            this.dCor = dStdCor - dActCor;
            this.sState = "1";
            return 0;
        }

        public double GetCorrect(double dAct)
        {
            double dReturn = 0;
            // Returns 0 unless a correction is active and the divisor is not near zero. When the
            // standard equals the measured value, the ratio is 1 and dAct comes back unchanged.
            if ("1" == this.sState && (Math.Abs(this.dActCor) > CPubData.dMicroZero))
            {
                 // Example: after Correct(10.0, 9.8), GetCorrect(4.9) gives 10.0 / 9.8 × 4.9 =
                 // 5.0.
                 dReturn = this.dStdCor / this.dActCor * dAct;
            }
            return dReturn;
        }

        /// <summary>
        /// The deviation is actual minus nominal, e.g. 10.03 − 10.00 = 0.03. It is written into T
        /// before T.Evaluate runs, and that call's return value is passed back. dActualValue and
        /// dNormalValue must be set beforehand.
        /// </summary>
        public int Evaluate()
        {
            this.T.dDev = this.dActualValue - this.dNormalValue;
            return this.T.Evaluate();
        }

        /// <summary>
        /// Unlike the constructors, this turns both output and display off. enumItem and the names
        /// are kept, and T is reset in place rather than replaced.
        /// </summary>
        public void Reset()
        {
            this.bOutput = false;
            this.bDisplay = false;
            this.dNormalValue = 0;
            this.dTargetValue = 0;
            this.dActualValue = 0;
            this.sVar = "";
            this.dActCor = 0;
            this.dStdCor = 0;
            this.dCor = 1;
            this.sState = "";
            T.Reset();
        }

        /// <summary>
        /// Copies into tol but tags it with the Item argument instead of this item's own enumItem.
        /// Nothing after the base copy is written unless that copy succeeds. sOutName is set before
        /// T.CopyTo runs on tol.T.
        /// </summary>
        public bool CopyTo(enumElementItem Item, CItemTol tol)
        {
            if (null == tol)
                return false;
            if (!base.CopyTo(tol)) return false;
            tol.enumItem = Item;
            tol.dNormalValue = this.dNormalValue;
            tol.dActualValue = this.dActualValue;
            tol.dTargetValue = this.dTargetValue;
            tol.sOutName = this.sOutName;
            tol.sVar = this.sVar;
            tol.dActCor = this.dActCor;
            tol.dStdCor = this.dStdCor;
            tol.dCor = this.dCor;
            tol.sState = this.sState;
            T.CopyTo(tol.T);
            return true;
        }
        /// <summary>
        /// Results-only item: output is off, and nominal and target are 0. The display flag and the
        /// correction fields keep their defaults.
        /// </summary>
        public CItemTol(enumElementItem Item, double dAct)
        {
            T = new CTolData();
            T.sOutName = Item.ToString();
            enumItem = Item;
            bOutput = false;
            dNormalValue = 0;
            dTargetValue = 0;
            dActualValue = dAct;
        }

        /// <summary>
        /// Same copy as the overload above, but it keeps this item's enumItem and ignores the base
        /// result. cData must be a CItemTol, since the as-cast gives null for any other type.
        /// </summary>
        public override bool CopyTo(CDataCell cData)
        {
            if (null == cData)
                return false;
            base.CopyTo(cData);
            CItemTol cItemTolData = cData as CItemTol;
            cItemTolData.enumItem = enumItem;
            cItemTolData.dNormalValue = this.dNormalValue;
            cItemTolData.dActualValue = this.dActualValue;
            cItemTolData.dTargetValue = this.dTargetValue;
            cItemTolData.sVar = this.sVar;
            cItemTolData.dActCor = this.dActCor;
            cItemTolData.dStdCor = this.dStdCor;
            cItemTolData.dCor = this.dCor;
            cItemTolData.sState = this.sState;
            T.CopyTo(cItemTolData.T);
            return true;
        }
        /// <summary>
        /// Like the constructor above, but it also fills target and nominal. Output stays off.
        /// </summary>
        public CItemTol(enumElementItem Item, double dAct, double dTar, double dNor)
        {
            T = new CTolData();
            T.sOutName = Item.ToString();
            enumItem = Item;
            bOutput = false;
            dActualValue = dAct;
            dTargetValue = dTar;
            dNormalValue = dNor;
        }

        /// <summary>
        /// There is no field of its own behind this property. Replacing T, as SetData does, also
        /// replaces the output name.
        /// </summary>
        public string sOutName
        {
            get
            {
                return this.T.sOutName;
            }
            set
            {
                this.T.sOutName = value;
            }
        }
        #region 序列化
        /// <summary>
        /// Two stream layouts exist. The reader accepts both, and the writer always emits 202203.
        /// </summary>
        private enum enumItemTol_Ver
        {
            versionNum_201902 = 201902,
            versionNum_202203 = 202203,
        }

        /// <summary>
        /// A tag matching neither layout leaves every property at its initializer or type default.
        /// In that case T stays null.
        /// </summary>
        protected CItemTol(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            enumItemTol_Ver enumItemTol_Ver_ = (enumItemTol_Ver)info.GetValue("enumItemTol_Ver", typeof(enumItemTol_Ver));
            // The older layout has no correction fields, so they get the neutral values the first
            // constructor uses. sOutName is read after T, so it overrides the name stored inside
            // the loaded T.
            if (enumItemTol_Ver_ == enumItemTol_Ver.versionNum_201902)
            {
                this.enumItem = (enumElementItem)info.GetValue("eElementItem", typeof(enumElementItem));
                this.dNormalValue = (double)info.GetValue("dNormalValue", typeof(double));
                this.dActualValue = (double)info.GetValue("dActualValue", typeof(double));
                this.dTargetValue = (double)info.GetValue("dTargetValue", typeof(double));
                this.T = (CTolData)info.GetValue("T", typeof(CTolData));
                this.sOutName = (string)info.GetValue("sOutName", typeof(string));
                this.sVar = "";
                this.dActCor = 0;
                this.dStdCor = 0;
                this.dCor = 1;
                this.sState = "";
            }
            if (enumItemTol_Ver_ == enumItemTol_Ver.versionNum_202203)
            {
                this.enumItem = (enumElementItem)info.GetValue("eElementItem", typeof(enumElementItem));
                this.dNormalValue = (double)info.GetValue("dNormalValue", typeof(double));
                this.dActualValue = (double)info.GetValue("dActualValue", typeof(double));
                this.dTargetValue = (double)info.GetValue("dTargetValue", typeof(double));
                this.T = (CTolData)info.GetValue("T", typeof(CTolData));
                this.sOutName = (string)info.GetValue("sOutName", typeof(string));
                this.sVar = (string)info.GetValue("sVar", typeof(string));
                this.dActCor = (double)info.GetValue("dActCor", typeof(double));
                this.dStdCor = (double)info.GetValue("dStdCor", typeof(double));
                this.dCor = (double)info.GetValue("dCor", typeof(double));
                this.sState = (string)info.GetValue("sState", typeof(string));
            }
        }

        /// <summary>
        /// Writes the newer layout in full, with T serialized as a whole object. The key
        /// "eElementItem" holds enumItem and must stay as it is for existing streams to load.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("enumItemTol_Ver", enumItemTol_Ver.versionNum_202203);
            info.AddValue("eElementItem", this.enumItem);
            info.AddValue("dNormalValue", this.dNormalValue);
            info.AddValue("dActualValue", this.dActualValue);
            info.AddValue("dTargetValue", this.dTargetValue);
            info.AddValue("T", this.T);
            info.AddValue("sOutName", this.sOutName);
            info.AddValue("sVar", this.sVar);
            info.AddValue("dActCor", this.dActCor);
            info.AddValue("dStdCor", this.dStdCor);
            info.AddValue("dCor", this.dCor);
            info.AddValue("sState", this.sState);
        }
        #endregion
    }

    /// <summary>
    /// A point made of three double cells named X, Y and Z. Its copy passes through to each
    /// component, so the target must already hold its own component cells.
    /// </summary>
    public class CItemPnt : CDataCell 
    {
        public CItemDou X { get; set; }
        public CItemDou Y { get; set; }
        public CItemDou Z { get; set; }

        public CItemPnt()
        {
            X = new CItemDou("X");
            Y = new CItemDou("Y");
            Z = new CItemDou("Z");
            Init();
        }

        /// <summary>
        /// Clears only the coordinates. The component names and flags stay as they are.
        /// </summary>
        public void Init()
        {
            X.dData = 0;
            Y.dData = 0;
            Z.dData = 0;
        }
        /// <summary>
        /// Reads the three coordinates out into cPnt, which must not be null.
        /// </summary>
        public void GetData(ref CPnt cPnt)
        {
            cPnt.X = this.X.dData;
            cPnt.Y = this.Y.dData;
            cPnt.Z = this.Z.dData;
        }
        public void SetData(CPnt cPnt)
        {
            this.X.dData = cPnt.X;
            this.Y.dData = cPnt.Y;
            this.Z.dData = cPnt.Z;
        }
        public override bool CopyTo(CDataCell cData)
        {
            if (null == cData)
                return false;
            base.CopyTo(cData);
            CItemPnt cItemPnt = cData as CItemPnt;
            X.CopyTo(cItemPnt.X);
            Y.CopyTo(cItemPnt.Y);
            Z.CopyTo(cItemPnt.Z);
            return true;
        }
    }

    /// <summary>
    /// A direction made of three double cells named I, J and K. Both SetData overloads rescale it
    /// to unit length unless it is near zero.
    /// </summary>
    [Serializable]
    //  矢量数据
    public class CItemVec : CDataCell
    {
        // 虚值，接近于0
        private double dZeor;

        public CItemDou I { get; set; }
        public CItemDou J { get; set; }
        public CItemDou K { get; set; }

        /// <summary>
        /// Init runs before dZeor is assigned, which works because Init does not read it. The
        /// starting direction is (1, 0, 0).
        /// </summary>
        public CItemVec()
        {
            I = new CItemDou("I");
            J = new CItemDou("J");
            K = new CItemDou("K");
            Init();
            dZeor = 1e-7;
        }

        /// <summary>
        /// Puts the vector back to (1, 0, 0), which is already unit length, so no normalisation is
        /// needed.
        /// </summary>
        public void Init()
        {
            this.I.dData = 1;
            this.J.dData = 0;
            this.K.dData = 0;
        }
        public void GetData(ref CVec cVec)
        {
            cVec.I = this.I.dData;
            cVec.J = this.J.dData;
            cVec.K = this.K.dData;
        }
        /// <summary>
        /// Stores the components, then normalises. For example, (3, 0, 4) has length 5 and becomes
        /// (0.6, 0, 0.8).
        /// </summary>
        public void SetData(CVec cVec)
        {
            this.I.dData = cVec.I;
            this.J.dData = cVec.J;
            this.K.dData = cVec.K;
            Normalize();
        }

        /// <summary>
        /// Same as the CVec overload: (0, 2, 0) becomes (0, 1, 0).
        /// </summary>
        public void SetData(double dI,double dJ,double dK)
        {
            this.I.dData = dI;
            this.J.dData = dJ;
            this.K.dData = dK;
            Normalize();
        }
        public override bool CopyTo(CDataCell cData)
        {
            if (null == cData)
                return false;
            base.CopyTo(cData);
            CItemVec cItemVec = cData as CItemVec;
            I.CopyTo(cItemVec.I);
            J.CopyTo(cItemVec.J);
            K.CopyTo(cItemVec.K);
            return true;
        }

        /// <summary>
        /// The vector counts as invalid only when all three magnitudes are below dZeor, e.g. (1e-8,
        /// 0, 0). One component at or above 1e-7 is enough to make it valid.
        /// </summary>
        private bool IsValid()
        {
            if (this.dZeor > Math.Abs(this.I.dData) && (this.dZeor > Math.Abs(this.J.dData)) && (this.dZeor > Math.Abs(this.K.dData)))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Divides each component by the Euclidean length. A near-zero vector is left exactly as
        /// given.
        /// </summary>
        private void Normalize()
        {
            if (!IsValid())
                return;
            double dData = Math.Sqrt(this.I.dData * this.I.dData + this.J.dData * this.J.dData + this.K.dData * this.K.dData);
            this.I.dData = this.I.dData / dData;
            this.J.dData = this.J.dData / dData;
            this.K.dData = this.K.dData / dData;
        }
        #region 序列化
        private enum enumItemVec_Ver
        {
            versionNum_201902 = 201902,
        }

        /// <summary>
        /// Restores the threshold together with the three component cells. Each cell is rebuilt
        /// through CItemDou's own deserializing constructor.
        /// </summary>
        protected CItemVec(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            enumItemVec_Ver enumItemVec_Ver_ = (enumItemVec_Ver)info.GetValue("enumItemVec_Ver", typeof(enumItemVec_Ver));
            if (enumItemVec_Ver_ == enumItemVec_Ver.versionNum_201902)
            {
                this.dZeor = (double)info.GetValue("dZeor", typeof(double));
                this.I = (CItemDou)info.GetValue("I", typeof(CItemDou));
                this.J = (CItemDou)info.GetValue("J", typeof(CItemDou));
                this.K = (CItemDou)info.GetValue("K", typeof(CItemDou));
            }
        }

        /// <summary>
        /// Writes the threshold and the whole component cells, so their names and flags travel with
        /// their values.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("enumItemVec_Ver", enumItemVec_Ver.versionNum_201902);
            info.AddValue("dZeor", this.dZeor);
            info.AddValue("I", this.I);
            info.AddValue("J", this.J);
            info.AddValue("K", this.K);
        }
        #endregion
    }
}
