/*
 * Defines eight serializable settings classes built on CToolStripBase, each holding a fixed set of
 * boolean flags that all start as true. Every class follows the same pattern. CopyTo lets the base
 * copy its own state into a target of the same class, then copies the flags. GetObjectData writes
 * the base entries first, then a class-specific version key, then one entry per flag. The
 * protected constructor reverses that write, and its version check decides whether the stored
 * flags are read at all. Writer and reader must use identical key strings for every flag.
 */
using CodeData;
using CoordSystem;
using Language_Interface;
using System;
using System.Windows.Forms;

namespace Inspect_Model
{
    #region  各基础二级菜单类
    /// <summary>
    /// 制造检测基础菜单栏类
    /// </summary>
    [Serializable]
    public class CManToolStrip : CToolStripBase
    {
        /// <summary>
        /// All twelve flags start as true. Property initializers run before the base
        /// deserialization constructor, so these defaults are what remain whenever the version
        /// check below rejects stored data.
        /// </summary>
        public bool bElePoint { get; set; } = true;
        public bool bEleLine { get; set; } = true;
        public bool bEleCircle { get; set; } = true;
        public bool bEleArc { get; set; } = true;
        public bool bEleEllipse { get; set; } = true;
        public bool bEleRect { get; set; } = true;
        public bool bEleSlot { get; set; } = true;
        public bool bElePlane { get; set; } = true;
        public bool bEleCylinder { get; set; } = true;
        public bool bEleCone { get; set; } = true;
        public bool bEleSphere { get; set; } = true;
        public bool bEleTorus { get; set; } = true;

        /// <summary> 构造函数 </summary>
        public CManToolStrip() : base() { }

        /// <summary> 将数据Copy到另一窗体 tool </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            // The as-cast gives null when tool is not a CManToolStrip, including another strip
            // class from this file, and that value is what base.CopyTo receives.
            var tol = tool as CManToolStrip;
            // The flags are copied only when the base reports success. If the base returns false,
            // the target keeps the flag values it already had.
            if (base.CopyTo(tol))
            {
                tol.bElePoint = bElePoint;
                tol.bEleLine = bEleLine;
                tol.bEleCircle = bEleCircle;
                tol.bEleArc = bEleArc;
                tol.bEleEllipse = bEleEllipse;
                tol.bEleRect = bEleRect;
                tol.bEleSlot = bEleSlot;
                tol.bElePlane = bElePlane;
                tol.bEleCylinder = bEleCylinder;
                tol.bEleCone = bEleCone;
                tol.bEleSphere = bEleSphere;
                tol.bEleTorus = bEleTorus;
            }

            // Returns true on both paths, whatever base.CopyTo returned.
            return true;
        }

        /// <summary> 反序列化时所调用的构造函数 </summary>
        protected CManToolStrip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // Reads the version stored under this class's own key. Base and derived entries share
            // one SerializationInfo, so this key must not clash with any name the base writes.
            var baseVersion = info.GetValue("enumManToolStrip_Ver", typeof(enumManToolStrip_Ver));
            // Any version other than 201902 returns early, leaving all twelve flags at true while
            // the base part stays restored. Example: data holding 201902 and bEleCircle = false
            // loads with bEleCircle false. The same data with another version number loads with
            // bEleCircle true.
            if ((baseVersion == null) || ((enumManToolStrip_Ver)baseVersion != enumManToolStrip_Ver.versionNum_201902)) { return; }
            // Each key must be spelled exactly as GetObjectData wrote it.
            // SerializationInfo.GetValue throws SerializationException for an absent name, so
            // renaming a key on one side only stops such data from loading.
            bElePoint = (bool)info.GetValue("bElePoint", typeof(bool));
            bEleLine = (bool)info.GetValue("bEleLine", typeof(bool));
            bEleCircle = (bool)info.GetValue("bEleCircle", typeof(bool));
            bEleArc = (bool)info.GetValue("bEleArc", typeof(bool));
            bEleEllipse = (bool)info.GetValue("bEleEllipse", typeof(bool));
            bEleRect = (bool)info.GetValue("bEleRect", typeof(bool));
            bEleSlot = (bool)info.GetValue("bEleSlot", typeof(bool));
            bElePlane = (bool)info.GetValue("bElePlane", typeof(bool));
            bEleCylinder = (bool)info.GetValue("bEleCylinder", typeof(bool));
            bEleCone = (bool)info.GetValue("bEleCone", typeof(bool));
            bEleSphere = (bool)info.GetValue("bEleSphere", typeof(bool));
            bEleTorus = (bool)info.GetValue("bEleTorus", typeof(bool));
        }

        /// <summary> 序列化 </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base entries are written first, mirroring the constructor, which runs base(info,
            // context) before it reads the version and flags.
            base.GetObjectData(info, context);

            // The enum member itself is stored, and the constructor casts the read value back to
            // the same nested enum before comparing.
            info.AddValue("enumManToolStrip_Ver", enumManToolStrip_Ver.versionNum_201902);//版本号
            // Twelve flag entries follow the version, so this class adds thirteen entries to
            // whatever the base writes.
            info.AddValue("bElePoint", bElePoint);
            info.AddValue("bEleLine", bEleLine);
            info.AddValue("bEleCircle", bEleCircle);
            info.AddValue("bEleArc", bEleArc);
            info.AddValue("bEleEllipse", bEleEllipse);
            info.AddValue("bEleRect", bEleRect);
            info.AddValue("bEleSlot", bEleSlot);
            info.AddValue("bElePlane", bElePlane);
            info.AddValue("bEleCylinder", bEleCylinder);
            info.AddValue("bEleCone", bEleCone);
            info.AddValue("bEleSphere", bEleSphere);
            info.AddValue("bEleTorus", bEleTorus);
        }

        /// <summary> 版本号 </summary>
        private enum enumManToolStrip_Ver
        {
            /// <summary>
            /// This is the only member. GetObjectData always writes it and the constructor accepts
            /// nothing else, so a changed stored layout needs a new member and matching changes on
            /// both sides.
            /// </summary>
            versionNum_201902 = 201902,
        }
    }

    /// <summary>
    /// 制造检测构造基础菜单栏类
    /// </summary>
    [Serializable]
    public class CConToolStrip : CToolStripBase
    {
        /// <summary>
        /// Holds the same twelve element flags as CManToolStrip plus bEleAngle and bEleDistance,
        /// fourteen in all, each true by default.
        /// </summary>
        public bool bElePoint { get; set; } = true;
        public bool bEleLine { get; set; } = true;
        public bool bEleCircle { get; set; } = true;
        public bool bEleArc { get; set; } = true;
        public bool bEleEllipse { get; set; } = true;
        public bool bEleRect { get; set; } = true;
        public bool bEleSlot { get; set; } = true;
        public bool bElePlane { get; set; } = true;
        public bool bEleCylinder { get; set; } = true;
        public bool bEleCone { get; set; } = true;
        public bool bEleSphere { get; set; } = true;
        public bool bEleTorus { get; set; } = true;
        /// <summary>
        /// bEleAngle and bEleDistance are the two flags this class adds. They travel through
        /// CopyTo, GetObjectData and the constructor like the other twelve.
        /// </summary>
        public bool bEleAngle { get; set; } = true;
        public bool bEleDistance { get; set; } = true;

        /// <summary> 构造函数 </summary>
        public CConToolStrip() : base() { }

        /// <summary> 将数据Copy到另一窗体 tool </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            // A target that is not a CConToolStrip, a CManToolStrip included, becomes null before
            // it reaches base.CopyTo.
            var tol = tool as CConToolStrip;
            // The fourteen assignments run only when base.CopyTo returns true.
            if (base.CopyTo(tol))
            {
                tol.bElePoint = bElePoint;
                tol.bEleLine = bEleLine;
                tol.bEleCircle = bEleCircle;
                tol.bEleArc = bEleArc;
                tol.bEleEllipse = bEleEllipse;
                tol.bEleRect = bEleRect;
                tol.bEleSlot = bEleSlot;
                tol.bElePlane = bElePlane;
                tol.bEleCylinder = bEleCylinder;
                tol.bEleCone = bEleCone;
                tol.bEleSphere = bEleSphere;
                tol.bEleTorus = bEleTorus;
                tol.bEleAngle = bEleAngle;
                tol.bEleDistance = bEleDistance;
            }

            // Returns true whether or not the flag block ran.
            return true;
        }

        /// <summary> 反序列化时所调用的构造函数 </summary>
        protected CConToolStrip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // The version key belongs to this class alone. The flag key strings match those of
            // CManToolStrip, but they live in this object's own SerializationInfo.
            var baseVersion = info.GetValue("enumConToolStrip_Ver", typeof(enumConToolStrip_Ver));
            // A null or non-201902 version returns before any flag is read, leaving all fourteen
            // at true.
            if ((baseVersion == null) || ((enumConToolStrip_Ver)baseVersion != enumConToolStrip_Ver.versionNum_201902)) { return; }
            bElePoint = (bool)info.GetValue("bElePoint", typeof(bool));
            bEleLine = (bool)info.GetValue("bEleLine", typeof(bool));
            bEleCircle = (bool)info.GetValue("bEleCircle", typeof(bool));
            bEleArc = (bool)info.GetValue("bEleArc", typeof(bool));
            bEleEllipse = (bool)info.GetValue("bEleEllipse", typeof(bool));
            bEleRect = (bool)info.GetValue("bEleRect", typeof(bool));
            bEleSlot = (bool)info.GetValue("bEleSlot", typeof(bool));
            bElePlane = (bool)info.GetValue("bElePlane", typeof(bool));
            bEleCylinder = (bool)info.GetValue("bEleCylinder", typeof(bool));
            bEleCone = (bool)info.GetValue("bEleCone", typeof(bool));
            bEleSphere = (bool)info.GetValue("bEleSphere", typeof(bool));
            bEleTorus = (bool)info.GetValue("bEleTorus", typeof(bool));
            // These two keys are read by name, so their order does not matter, but both must be
            // present in data that passed the version check.
            bEleAngle = (bool)info.GetValue("bEleAngle", typeof(bool));
            bEleDistance = (bool)info.GetValue("bEleDistance", typeof(bool));
        }

        /// <summary> 序列化 </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base state is written before this class's entries, mirroring base(info, context)
            // in the constructor.
            base.GetObjectData(info, context);

            // Writes 201902 as the enum member, which the constructor reads back through the same
            // enum type.
            info.AddValue("enumConToolStrip_Ver", enumConToolStrip_Ver.versionNum_201902);//版本号
            info.AddValue("bElePoint", bElePoint);
            info.AddValue("bEleLine", bEleLine);
            info.AddValue("bEleCircle", bEleCircle);
            info.AddValue("bEleArc", bEleArc);
            info.AddValue("bEleEllipse", bEleEllipse);
            info.AddValue("bEleRect", bEleRect);
            info.AddValue("bEleSlot", bEleSlot);
            info.AddValue("bElePlane", bElePlane);
            info.AddValue("bEleCylinder", bEleCylinder);
            info.AddValue("bEleCone", bEleCone);
            info.AddValue("bEleSphere", bEleSphere);
            info.AddValue("bEleTorus", bEleTorus);
            // This class writes fifteen entries beyond the base: one version key plus fourteen
            // flags.
            info.AddValue("bEleAngle", bEleAngle);
            info.AddValue("bEleDistance", bEleDistance);
        }

        /// <summary> 版本号 </summary>
        private enum enumConToolStrip_Ver
        {
            /// <summary>
            /// This is the only version the constructor accepts.
            /// </summary>
            versionNum_201902 = 201902,
        }
    }

    /// <summary>
    /// 制造检测定位公差基础菜单栏类
    /// </summary>
    [Serializable]
    public class CLocTolToolStrip : CToolStripBase
    {
        /// <summary>
        /// Nine tolerance flags, all true by default. They are the values that CopyTo,
        /// GetObjectData and the deserialization constructor carry for this class.
        /// </summary>
        public bool bTolTilt { get; set; } = true;
        public bool bTolVertical { get; set; } = true;
        public bool bTolParallel { get; set; } = true;
        public bool bTolLocation { get; set; } = true;
        public bool bTolConcentric { get; set; } = true;
        public bool bTolCoaxial { get; set; } = true;
        public bool bTolSymmetry { get; set; } = true;
        public bool bTolRacehop { get; set; } = true;
        public bool bTolAllRacehop { get; set; } = true;

        /// <summary> 构造函数 </summary>
        public CLocTolToolStrip() : base() { }

        /// <summary> 将数据Copy到另一窗体 tool </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            // A tool of any other class becomes null here.
            var tol = tool as CLocTolToolStrip;
            // The nine flags are copied only after base.CopyTo succeeds, and otherwise stay as
            // they were on the target.
            if (base.CopyTo(tol))
            {
                tol.bTolTilt = bTolTilt;
                tol.bTolVertical = bTolVertical;
                tol.bTolParallel = bTolParallel;
                tol.bTolLocation = bTolLocation;
                tol.bTolConcentric = bTolConcentric;
                tol.bTolCoaxial = bTolCoaxial;
                tol.bTolSymmetry = bTolSymmetry;
                tol.bTolRacehop = bTolRacehop;
                tol.bTolAllRacehop = bTolAllRacehop;
            }

            // Always true, as in the other strips in this file.
            return true;
        }

        /// <summary> 反序列化时所调用的构造函数 </summary>
        protected CLocTolToolStrip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // This version key is unique to this class among the entries in the shared
            // SerializationInfo.
            var baseVersion = info.GetValue("enumLocTolToolStrip_Ver", typeof(enumLocTolToolStrip_Ver));
            // A null value or a value other than 201902 skips all nine reads. By then the base
            // part has already been restored, so only these flags fall back to true.
            if ((baseVersion == null) || ((enumLocTolToolStrip_Ver)baseVersion != enumLocTolToolStrip_Ver.versionNum_201902)) { return; }
            bTolTilt = (bool)info.GetValue("bTolTilt", typeof(bool));
            bTolVertical = (bool)info.GetValue("bTolVertical", typeof(bool));
            bTolParallel = (bool)info.GetValue("bTolParallel", typeof(bool));
            bTolLocation = (bool)info.GetValue("bTolLocation", typeof(bool));
            bTolConcentric = (bool)info.GetValue("bTolConcentric", typeof(bool));
            bTolCoaxial = (bool)info.GetValue("bTolCoaxial", typeof(bool));
            bTolSymmetry = (bool)info.GetValue("bTolSymmetry", typeof(bool));
            bTolRacehop = (bool)info.GetValue("bTolRacehop", typeof(bool));
            bTolAllRacehop = (bool)info.GetValue("bTolAllRacehop", typeof(bool));
        }

        /// <summary> 序列化 </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Writes the base entries before this class's ten entries: the version plus nine
            // flags.
            base.GetObjectData(info, context);

            // The constructor's version check compares against this exact member.
            info.AddValue("enumLocTolToolStrip_Ver", enumLocTolToolStrip_Ver.versionNum_201902);//版本号
            info.AddValue("bTolTilt", bTolTilt);
            info.AddValue("bTolVertical", bTolVertical);
            info.AddValue("bTolParallel", bTolParallel);
            info.AddValue("bTolLocation", bTolLocation);
            info.AddValue("bTolConcentric", bTolConcentric);
            info.AddValue("bTolCoaxial", bTolCoaxial);
            info.AddValue("bTolSymmetry", bTolSymmetry);
            info.AddValue("bTolRacehop", bTolRacehop);
            info.AddValue("bTolAllRacehop", bTolAllRacehop);
        }

        /// <summary> 版本号 </summary>
        private enum enumLocTolToolStrip_Ver
        {
            /// <summary>
            /// The single version member, shared by the writer and the reader.
            /// </summary>
            versionNum_201902 = 201902,
        }
    }

    /// <summary>
    /// 制造检测形状公差基础菜单栏类
    /// </summary>
    [Serializable]
    public class CShaTolToolStrip : CToolStripBase
    {
        /// <summary>
        /// Four shape-tolerance flags, each true until it is assigned, copied in, or loaded from
        /// data with a matching version.
        /// </summary>
        public bool bTolStraightness { get; set; } = true;
        public bool bTolRoundness { get; set; } = true;
        public bool bTolPlaneDegree { get; set; } = true;
        public bool bTolCylinder { get; set; } = true;

        /// <summary> 构造函数 </summary>
        public CShaTolToolStrip() : base() { }

        /// <summary> 将数据Copy到另一窗体 tool </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            // The cast yields null for any tool that is not a CShaTolToolStrip.
            var tol = tool as CShaTolToolStrip;
            // The four flag copies depend on the base result. A false result leaves the target's
            // flags unchanged.
            if (base.CopyTo(tol))
            {
                tol.bTolStraightness = bTolStraightness;
                tol.bTolRoundness = bTolRoundness;
                tol.bTolPlaneDegree = bTolPlaneDegree;
                tol.bTolCylinder = bTolCylinder;
            }

            // The returned value does not reflect whether the flags were copied.
            return true;
        }

        /// <summary> 反序列化时所调用的构造函数 </summary>
        protected CShaTolToolStrip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // The key name ties this read to the AddValue call in GetObjectData, so both strings
            // must change together.
            var baseVersion = info.GetValue("enumShaTolToolStrip_Ver", typeof(enumShaTolToolStrip_Ver));
            // A rejected version keeps all four flags at their initializer value of true.
            if ((baseVersion == null) || ((enumShaTolToolStrip_Ver)baseVersion != enumShaTolToolStrip_Ver.versionNum_201902)) { return; }
            bTolStraightness = (bool)info.GetValue("bTolStraightness", typeof(bool));
            bTolRoundness = (bool)info.GetValue("bTolRoundness", typeof(bool));
            bTolPlaneDegree = (bool)info.GetValue("bTolPlaneDegree", typeof(bool));
            bTolCylinder = (bool)info.GetValue("bTolCylinder", typeof(bool));
        }

        /// <summary> 序列化 </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base data goes in first, then five entries for this class.
            base.GetObjectData(info, context);

            // Every call stores the same version, so every object this class writes passes its own
            // constructor's check.
            info.AddValue("enumShaTolToolStrip_Ver", enumShaTolToolStrip_Ver.versionNum_201902);//版本号
            info.AddValue("bTolStraightness", bTolStraightness);
            info.AddValue("bTolRoundness", bTolRoundness);
            info.AddValue("bTolPlaneDegree", bTolPlaneDegree);
            info.AddValue("bTolCylinder", bTolCylinder);
        }

        /// <summary> 版本号 </summary>
        private enum enumShaTolToolStrip_Ver
        {
            /// <summary>
            /// This is the only member, so the constructor's comparison has exactly one accepted
            /// value.
            /// </summary>
            versionNum_201902 = 201902,
        }
    }

    /// <summary>
    /// 安全面基础菜单栏类
    /// </summary>
    [Serializable]
    public class CSafePlnToolStrip : CToolStripBase
    {
        /// <summary> 选择图片，添加修改删除 </summary>
        public bool bTolSelectPicture { get; set; } = true;
        /// <summary> 探测 </summary>
        public bool bTolProbe { get; set; } = true;
        /// <summary> 添加测量点 </summary>
        public bool bTolProbePnt { get; set; } = true;
        /// <summary> 当前测量 </summary>
        public bool bTolCurPCS { get; set; } = true;

        /// <summary> 构造函数 </summary>
        public CSafePlnToolStrip() : base() { }

        /// <summary> 将数据Copy到另一窗体 tool </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            // The cast gives null for any tool that is not a CSafePlnToolStrip, and that null is
            // passed on to the base.
            var tol = tool as CSafePlnToolStrip;
            // The four documented flags are copied only when the base copy reports success.
            if (base.CopyTo(tol))
            {
                tol.bTolSelectPicture = bTolSelectPicture;
                tol.bTolProbe = bTolProbe;
                tol.bTolProbePnt = bTolProbePnt;
                tol.bTolCurPCS = bTolCurPCS;
            }

            // Returns true unconditionally.
            return true;
        }

        /// <summary> 反序列化时所调用的构造函数 </summary>
        protected CSafePlnToolStrip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // Looks up this class's version key before touching any of the four flag keys.
            var baseVersion = info.GetValue("enumSafePlnToolStrip_Ver", typeof(enumSafePlnToolStrip_Ver));
            // Stored data with another version leaves bTolSelectPicture, bTolProbe, bTolProbePnt
            // and bTolCurPCS all true.
            if ((baseVersion == null) || ((enumSafePlnToolStrip_Ver)baseVersion != enumSafePlnToolStrip_Ver.versionNum_201902)) { return; }
            bTolSelectPicture = (bool)info.GetValue("bTolSelectPicture", typeof(bool));
            bTolProbe = (bool)info.GetValue("bTolProbe", typeof(bool));
            bTolProbePnt = (bool)info.GetValue("bTolProbePnt", typeof(bool));
            bTolCurPCS = (bool)info.GetValue("bTolCurPCS", typeof(bool));
        }

        /// <summary> 序列化 </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // The base writes its entries before the version key and the four flags are added.
            base.GetObjectData(info, context);

            // The constructor casts this value back to the nested enum before comparing it with
            // 201902.
            info.AddValue("enumSafePlnToolStrip_Ver", enumSafePlnToolStrip_Ver.versionNum_201902);//版本号
            info.AddValue("bTolSelectPicture", bTolSelectPicture);
            info.AddValue("bTolProbe", bTolProbe);
            info.AddValue("bTolProbePnt", bTolProbePnt);
            info.AddValue("bTolCurPCS", bTolCurPCS);
        }

        /// <summary> 版本号 </summary>
        private enum enumSafePlnToolStrip_Ver
        {
            /// <summary>
            /// Sole accepted version for this class.
            /// </summary>
            versionNum_201902 = 201902,
        }
    }

    /// <summary>
    /// PCS基础菜单栏类
    /// </summary>
    [Serializable]
    public class CPCSToolStrip : CToolStripBase
    {
        /// <summary>
        /// Three flags, each defaulting to true, used by copy and serialization below.
        /// </summary>
        public bool bTolInitialization { get; set; } = true;
        public bool bTolNewCoor { get; set; } = true;
        public bool bTolQuickNewCoor { get; set; } = true;

        /// <summary> 构造函数 </summary>
        public CPCSToolStrip() : base() { }

        /// <summary> 将数据Copy到另一窗体 tool </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            // Any tool that is not a CPCSToolStrip arrives at base.CopyTo as null.
            var tol = tool as CPCSToolStrip;
            // The three assignments are skipped if the base copy returns false.
            if (base.CopyTo(tol))
            {
                tol.bTolInitialization = bTolInitialization;
                tol.bTolNewCoor = bTolNewCoor;
                tol.bTolQuickNewCoor = bTolQuickNewCoor;
            }

            // Always true.
            return true;
        }

        /// <summary> 反序列化时所调用的构造函数 </summary>
        protected CPCSToolStrip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // Reads the version under the key that GetObjectData writes for this class.
            var baseVersion = info.GetValue("enumPCSToolStrip_Ver", typeof(enumPCSToolStrip_Ver));
            // Only 201902 lets the three flag reads run. Any other value keeps them at true.
            if ((baseVersion == null) || ((enumPCSToolStrip_Ver)baseVersion != enumPCSToolStrip_Ver.versionNum_201902)) { return; }
            bTolInitialization = (bool)info.GetValue("bTolInitialization", typeof(bool));
            bTolNewCoor = (bool)info.GetValue("bTolNewCoor", typeof(bool));
            bTolQuickNewCoor = (bool)info.GetValue("bTolQuickNewCoor", typeof(bool));
        }

        /// <summary> 序列化 </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Base entries are written first, then the version plus three flags.
            base.GetObjectData(info, context);

            // The key string must match the one the constructor reads, or the version lookup fails
            // on load.
            info.AddValue("enumPCSToolStrip_Ver", enumPCSToolStrip_Ver.versionNum_201902);//版本号
            info.AddValue("bTolInitialization", bTolInitialization);
            info.AddValue("bTolNewCoor", bTolNewCoor);
            info.AddValue("bTolQuickNewCoor", bTolQuickNewCoor);
        }

        /// <summary> 版本号 </summary>
        private enum enumPCSToolStrip_Ver
        {
            /// <summary>
            /// The single version member written and accepted.
            /// </summary>
            versionNum_201902 = 201902,
        }
    }

    /// <summary>
    /// 测量基础菜单栏类
    /// </summary>
    [Serializable]
    public class CMeasureToolStrip : CToolStripBase
    {
        /// <summary>
        /// Three flags, true by default, serialized under keys that match their property names.
        /// </summary>
        public bool bEleAuto { get; set; } = true;
        public bool bEleConstruct { get; set; } = true;
        public bool bEleTolerance { get; set; } = true;

        /// <summary> 构造函数 </summary>
        public CMeasureToolStrip() : base() { }

        /// <summary> 将数据Copy到另一窗体 tool </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            // The cast gives null for any tool that is not a CMeasureToolStrip.
            var tol = tool as CMeasureToolStrip;
            // The three flags are copied only after the base succeeds.
            if (base.CopyTo(tol))
            {
                tol.bEleAuto = bEleAuto;
                tol.bEleConstruct = bEleConstruct;
                tol.bEleTolerance = bEleTolerance;
            }

            // Returns true on both paths.
            return true;
        }

        /// <summary> 反序列化时所调用的构造函数 </summary>
        protected CMeasureToolStrip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // This class's own version key, kept distinct from the base entries in the same
            // SerializationInfo.
            var baseVersion = info.GetValue("enumMeasureToolStrip_Ver", typeof(enumMeasureToolStrip_Ver));
            // Version mismatch: bEleAuto, bEleConstruct and bEleTolerance remain true.
            if ((baseVersion == null) || ((enumMeasureToolStrip_Ver)baseVersion != enumMeasureToolStrip_Ver.versionNum_201902)) { return; }
            bEleAuto = (bool)info.GetValue("bEleAuto", typeof(bool));
            bEleConstruct = (bool)info.GetValue("bEleConstruct", typeof(bool));
            bEleTolerance = (bool)info.GetValue("bEleTolerance", typeof(bool));
        }

        /// <summary> 序列化 </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Base entries precede the four written here.
            base.GetObjectData(info, context);

            // Stores the enum member, which the constructor reads with the same enum type.
            info.AddValue("enumMeasureToolStrip_Ver", enumMeasureToolStrip_Ver.versionNum_201902);//版本号
            info.AddValue("bEleAuto", bEleAuto);
            info.AddValue("bEleConstruct", bEleConstruct);
            info.AddValue("bEleTolerance", bEleTolerance);
        }

        /// <summary> 版本号 </summary>
        private enum enumMeasureToolStrip_Ver
        {
            /// <summary>
            /// The only version this class writes or accepts.
            /// </summary>
            versionNum_201902 = 201902,
        }
    }

    /// <summary>
    /// 角度距离工具条
    /// </summary>
    [Serializable]
    public class CAngleDisToolStrip : CToolStripBase
    {
        /// <summary>
        /// Two flags, both true by default. Their keys are "bAngle" and "bDistance", unlike the
        /// bEleAngle and bEleDistance keys used by CConToolStrip.
        /// </summary>
        public bool bAngle { get; set; } = true;
        public bool bDistance { get; set; } = true;

        /// <summary> 构造函数 </summary>
        public CAngleDisToolStrip() : base() { }

        /// <summary> 将数据Copy到另一窗体 tool </summary>
        public override bool CopyTo(CToolStripBase tool)
        {
            // A tool of any other class casts to null here.
            var tol = tool as CAngleDisToolStrip;
            // Both flags are copied only when base.CopyTo returns true.
            if (base.CopyTo(tol))
            {
                tol.bAngle = bAngle;
                tol.bDistance = bDistance;
            }

            // Always true, independent of the base result.
            return true;
        }

        /// <summary> 反序列化时所调用的构造函数 </summary>
        protected CAngleDisToolStrip(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            // Looks up the version under this class's own key.
            var baseVersion = info.GetValue("enumAngleDisToolStrip_Ver", typeof(enumAngleDisToolStrip_Ver));
            // Only 201902 lets both flags load. Otherwise they stay true while the base part keeps
            // its restored values.
            if ((baseVersion == null) || ((enumAngleDisToolStrip_Ver)baseVersion != enumAngleDisToolStrip_Ver.versionNum_201902)) { return; }
            bAngle = (bool)info.GetValue("bAngle", typeof(bool));
            bDistance = (bool)info.GetValue("bDistance", typeof(bool));
        }

        /// <summary> 序列化 </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Base entries come first, followed by the version and two flags, three entries in
            // all.
            base.GetObjectData(info, context);

            // The constructor compares the stored value against this same member.
            info.AddValue("enumAngleDisToolStrip_Ver", enumAngleDisToolStrip_Ver.versionNum_201902);//版本号
            info.AddValue("bAngle", bAngle);
            info.AddValue("bDistance", bDistance);
        }

        /// <summary> 版本号 </summary>
        private enum enumAngleDisToolStrip_Ver
        {
            /// <summary>
            /// The sole version member for this class, accepted by its constructor and written by
            /// GetObjectData.
            /// </summary>
            versionNum_201902 = 201902,
        }
    }
    #endregion
}
