/*
 * Represents one step of a part program. A step holds a command type name, an ID, XYZ coordinates,
 * an IJK vector, the doubles W, C and R, a detail text and six spare values. It turns the go-to,
 * touch, vector-touch and probe-angle kinds into command text. Each value constructor allocates
 * the six-element Paras array, lets Reset clear all fields, then fills in what its kind needs.
 * Copy, CopyTo, GetDate and SetDate move the same fields between instances, and versioned
 * ISerializable support stores Paras as six separate keys.
 */
using CodeData;
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    [Serializable]
    public class CPartData : ISerializable
    {
        #region 序列化
        /// <summary>
        /// The single version member has the value 1; the reading constructor fills fields only for
        /// this value.
        /// </summary>
        enum enumPartData_Ver
        {
            versionNum_201902 = 1,
        }

        /// <summary>
        /// Paras is written as six separate keys, Paras0 to Paras5. It must hold at least six
        /// elements, or the indexing throws IndexOutOfRangeException.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumPartData_Ver", enumPartData_Ver.versionNum_201902);
            info.AddValue("sCmdType", this.sCmdType);
            info.AddValue("ID", this.ID);
            info.AddValue("X", this.X);
            info.AddValue("Y", this.Y);
            info.AddValue("Z", this.Z);
            info.AddValue("I", this.I);
            info.AddValue("J", this.J);
            info.AddValue("K", this.K);
            info.AddValue("W", this.W);
            info.AddValue("C", this.C);
            info.AddValue("R", this.R);
            info.AddValue("sDetail", this.sDetail);
            info.AddValue("Paras0", this.Paras[0]);
            info.AddValue("Paras1", this.Paras[1]);
            info.AddValue("Paras2", this.Paras[2]);
            info.AddValue("Paras3", this.Paras[3]);
            info.AddValue("Paras4", this.Paras[4]);
            info.AddValue("Paras5", this.Paras[5]);
        }

        /// <summary>
        /// Reset is not called here, and Paras is allocated only inside the known-version case. A
        /// stored version with no case therefore leaves every field, Paras included, at its type's
        /// default.
        /// </summary>
        protected CPartData(SerializationInfo info, StreamingContext context)
        {
            enumPartData_Ver version = (enumPartData_Ver)info.GetValue("enumPartData_Ver", typeof(enumPartData_Ver));
            switch (version)
            {
                case enumPartData_Ver.versionNum_201902:
                    this.sCmdType = (string)info.GetValue("sCmdType", typeof(string));
                    this.ID = (int)info.GetValue("ID", typeof(int));
                    this.X = (double)info.GetValue("X", typeof(double));
                    this.Y = (double)info.GetValue("Y", typeof(double));
                    this.Z = (double)info.GetValue("Z", typeof(double));
                    this.I = (double)info.GetValue("I", typeof(double));
                    this.J = (double)info.GetValue("J", typeof(double));
                    this.K = (double)info.GetValue("K", typeof(double));
                    this.W = (double)info.GetValue("W", typeof(double));
                    this.C = (double)info.GetValue("C", typeof(double));
                    this.R = (double)info.GetValue("R", typeof(double));
                    this.sDetail = (string)info.GetValue("sDetail", typeof(string));
                    this.Paras = new double[6];
                    this.Paras[0] = (double)info.GetValue("Paras0", typeof(double));
                    this.Paras[1] = (double)info.GetValue("Paras1", typeof(double));
                    this.Paras[2] = (double)info.GetValue("Paras2", typeof(double));
                    this.Paras[3] = (double)info.GetValue("Paras3", typeof(double));
                    this.Paras[4] = (double)info.GetValue("Paras4", typeof(double));
                    this.Paras[5] = (double)info.GetValue("Paras5", typeof(double));
                    break;
            }
        }
        #endregion
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double I { get; set; }
        public double J { get; set; }
        public double K { get; set; }
        public double W { get; set; }
        public double C { get; set; }
        public double R { get; set; }
        public string sDetail { get; set; }
        public string sCmdType { get; set; }
        public int ID { get; set; }
        //备用参数
        public double[] Paras;
        /// <summary>
        /// Paras must exist before Reset runs, because Reset loops over Paras.Length. Swapping
        /// these two lines would throw NullReferenceException.
        /// </summary>
        public CPartData()
        {
            Paras = new double[6];
            Reset();
        }
        /// <summary>
        /// Sets the direction to (0,0,1) and uses the given type name. An empty sType becomes the
        /// GOTO name. A null sType stays null, and TransferToCmd then returns an empty string.
        /// </summary>
        public CPartData(double dX, double dY, double dZ, string sType)
        {
            Paras = new double[6];
            Reset();

            X = dX;
            Y = dY;
            Z = dZ;
            I = 0.0;
            J = 0.0;
            K = 1.0;
            C = 0.0;
            this.sCmdType = sType;
            if (this.sCmdType == "")
            {
                this.sCmdType = enumCmd.GOTO.ToString();
            }
        }
        /// <summary>
        /// X and Y take the two values passed in, Z is 0 and the type is fixed to PROBE.
        /// TransferToCmd uses only sDetail for this kind, so the two values do not appear in the
        /// command text.
        /// </summary>
        public CPartData(double da, double db, string sTip)//探针角度
        {
            Paras = new double[6];
            Reset();

            X = da;
            Y = db;
            Z = 0;
            I = 0.0;
            J = 0.0;
            K = 1.0;
            C = 0.0;
            this.sCmdType = enumCmd.PROBE.ToString();
            this.sDetail = sTip;
        }
        /// <summary>
        /// Stores the vector as given, without normalizing it, and fixes the type to TOUCHIJK.
        /// </summary>
        public CPartData(double dTouchX, double dTouchY, double dTouchZ, double dI, double dJ, double dK)
        {
            Paras = new double[6];
            Reset();

            X = dTouchX;
            Y = dTouchY;
            Z = dTouchZ;
            I = dI;
            J = dJ;
            K = dK;
            C = 0.0;
            this.sCmdType = enumCmd.TOUCHIJK.ToString();
        }

        /// <summary>
        /// Clears every field: ID becomes -1 and the type name becomes empty, which matches no
        /// command. Paras is zeroed in place rather than reallocated.
        /// </summary>
        public void Reset()
        {
            sCmdType = "";
            ID = -1;

            X = 0.0;
            Y = 0.0;
            Z = 0.0;
            I = 0.0;
            J = 0.0;
            K = 0.0;
            W = 0.0;
            C = 0.0;
            R = 0.0;
            sDetail = "";

            int len = Paras.Length;
            for (int i = 0; i < len; i++)
            {
                Paras[i] = 0.0;
            }
        }

        /// <summary>
        /// Reads or writes Paras directly; an index outside the array's bounds throws
        /// IndexOutOfRangeException.
        /// </summary>
        public double this[int index]
        {
            get
            {
                return Paras[index];
            }
            set
            {
                Paras[index] = value;
            }
        }

        #region 复制
        /// <summary>
        /// The new instance already has its own Paras array from its constructor. Values are copied
        /// into that array rather than sharing this one, so the two instances stay independent.
        /// </summary>
        public CPartData Copy()
        {
            CPartData copyPart = new CPartData();
            copyPart.sCmdType = this.sCmdType;
            copyPart.ID = this.ID;
            copyPart.X = this.X;
            copyPart.Y = this.Y;
            copyPart.Z = this.Z;
            copyPart.I = this.I;
            copyPart.J = this.J;
            copyPart.K = this.K;
            copyPart.W = this.W;
            copyPart.C = this.C;
            copyPart.R = this.R;
            copyPart.sDetail = this.sDetail;
            int len = Paras.Length;
            for (int i = 0; i < len; i++)
            {
                copyPart.Paras[i] = this.Paras[i];
            }
            return copyPart;
        }
        /// <summary>
        /// Writes into an existing instance and its existing Paras array. The target must be
        /// non-null, with a Paras at least as long as this one.
        /// </summary>
        public void CopyTo(CPartData cPartData)
        {
            cPartData.sCmdType = this.sCmdType;
            cPartData.ID = this.ID;
            cPartData.X = this.X;
            cPartData.Y = this.Y;
            cPartData.Z = this.Z;
            cPartData.I = this.I;
            cPartData.J = this.J;
            cPartData.K = this.K;
            cPartData.W = this.W;
            cPartData.C = this.C;
            cPartData.R = this.R;
            cPartData.sDetail = this.sDetail;
            int len = Paras.Length;
            for (int i = 0; i < len; i++)
            {
                cPartData.Paras[i] = this.Paras[i];
            }
        }
        #endregion
        //数据复制
        public void GetDate(ref CPartData cData)
        {
            // The ref parameter is never reassigned, so this behaves like CopyTo and fills the
            // caller's object in place.
            cData.sCmdType = this.sCmdType;
            cData.ID = this.ID;
            cData.X = this.X;
            cData.Y = this.Y;
            cData.Z = this.Z;
            cData.I = this.I;
            cData.J = this.J;
            cData.K = this.K;
            cData.W = this.W;
            cData.C = this.C;
            cData.R = this.R;
            cData.sDetail = this.sDetail;
            int len = Paras.Length;
            for (int i = 0; i < len; i++)
            {
                cData.Paras[i] = this.Paras[i];
            }
        }

        //数据复制
        public void SetDate(CPartData cData)
        {
            // Works in the direction opposite to GetDate: this instance takes every value from
            // cData. The loop reads cData.Paras up to this.Paras.Length.
            this.sCmdType = cData.sCmdType;
            this.ID = cData.ID;
            this.X = cData.X;
            this.Y = cData.Y;
            this.Z = cData.Z;
            this.I = cData.I;
            this.J = cData.J;
            this.K = cData.K;
            this.W = cData.W;
            this.C = cData.C;
            this.R = cData.R;
            this.sDetail = cData.sDetail;
            int len = Paras.Length;
            for (int i = 0; i < len; i++)
            {
                this.Paras[i] = cData.Paras[i];
            }
        }
        /// <summary>
        /// Chooses the text by comparing sCmdType with enum names. Any other value, including the
        /// empty name that Reset leaves, returns an empty string. W, C, R and Paras never appear in
        /// the output.
        /// </summary>
        public string TransferToCmd()
        {
            string sCmd = "";
            if (enumCmd.GOTO.ToString() == this.sCmdType)
            {
                // Coordinates use four decimals and vectors six, always with a decimal point, as
                // the argument lists are separated by commas.
                sCmd = string.Format("GOTO({0},{1},{2})",
                    this.X.ToString("0.0000", CultureInfo.InvariantCulture),
                    this.Y.ToString("0.0000", CultureInfo.InvariantCulture),
                    this.Z.ToString("0.0000", CultureInfo.InvariantCulture)
                    );
            }
            else if (enumCmd.TOUCH.ToString() == this.sCmdType)
            {
                // Uses the same three coordinates as GOTO under the TOUCHTO name. For example,
                // X=1.5, Y=-2, Z=0 gives TOUCHTO(1.5000,-2.0000,0.0000).
                sCmd = string.Format("TOUCHTO({0},{1},{2})",
                    this.X.ToString("0.0000", CultureInfo.InvariantCulture),
                    this.Y.ToString("0.0000", CultureInfo.InvariantCulture),
                    this.Z.ToString("0.0000", CultureInfo.InvariantCulture)
                    );
            }
            else if (enumCmd.TOUCHIJK.ToString() == this.sCmdType)
            {
                // The only kind that emits the vector. After the coordinates, I=0, J=0, K=1 are
                // written as 0.000000,0.000000,1.000000.
                sCmd = string.Format("TOUCH-VEC({0},{1},{2},{3},{4},{5})",
                    this.X.ToString("0.0000", CultureInfo.InvariantCulture),
                    this.Y.ToString("0.0000", CultureInfo.InvariantCulture),
                    this.Z.ToString("0.0000", CultureInfo.InvariantCulture),
                    this.I.ToString("0.000000", CultureInfo.InvariantCulture),
                    this.J.ToString("0.000000", CultureInfo.InvariantCulture),
                    this.K.ToString("0.000000", CultureInfo.InvariantCulture)
                    );
            }
            else if (enumCmd.PROBE.ToString() == this.sCmdType)
            {
                // sDetail is placed between double quotes as it stands; quotes inside it are not
                // escaped.
                sCmd = string.Format("SET-PROBE-ANGLE(\"{0}\")",
                    this.sDetail
                    );
            }
            return sCmd;
        }
    }
}
