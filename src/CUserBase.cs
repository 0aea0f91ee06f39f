/*
 * Represents one user account as a level, a user name and a stored password, with a preset default
 * account supplied by the property initializers. CopyTo and Copy transfer all three fields.
 * ISerializable is implemented by hand with a version tag, so the stored fields are restored only
 * when that tag matches.
 */
using System;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    //用户权限基类 
    [Serializable]
    public class CUserBase : ISerializable
    {
        #region 属性
        //用户类型
        public enumUserLevel eUserLevel { get; set; }

        //用户名
        public string sUsername { get; set; } = "admin";

        //用户密码
        public string sPassword { get; set; } = CPubData.MD5Encrypt("123456");//获取初始加密的密码
        #endregion

        #region 构造和析构函数
        //构造函数
        public CUserBase()
        {
        }

        #endregion

        #region function操作
        /// <summary>
        /// Overwrites every field of the target and always returns true. A null target throws
        /// instead of returning false.
        /// </summary>
        public bool CopyTo(CUserBase cUser)
        {
            cUser.eUserLevel = eUserLevel;
            cUser.sUsername = sUsername;
            cUser.sPassword = sPassword;
            return true;

        }
        public CUserBase Copy()
        {
            CUserBase cUser = new CUserBase();
            cUser.eUserLevel = eUserLevel;
            cUser.sUsername = sUsername;
            cUser.sPassword = sPassword;
            return cUser;
        }

        #endregion


        #region 流水化操作
        enum enumUserBase_Ver
        {
            /// <summary>
            /// The other tags in this model are 1, but this one is 201902. The constructor compares
            /// against it, so changing it stops existing data from loading its fields.
            /// </summary>
            versionNum_201902 = 201902, //201902版本
        };

        /// <summary>
        /// With a different tag, all three properties keep their initializer values, so the
        /// deserialized object becomes the preset default account.
        /// </summary>
        protected CUserBase(SerializationInfo info, StreamingContext context)
        {
            object obj = info.GetValue("enumUserBase_Ver", typeof(enumUserBase_Ver));
            if (obj != null)
            {
                enumUserBase_Ver ver = (enumUserBase_Ver)obj;
                if (ver == enumUserBase_Ver.versionNum_201902)
                {
                    eUserLevel = (enumUserLevel)info.GetValue("eUserLevel", typeof(enumUserLevel));
                    sUsername = (string)info.GetValue("sUsername", typeof(string));
                    sPassword = (string)info.GetValue("sPassword", typeof(string));
                }
            }
        }


        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumUserBase_Ver", enumUserBase_Ver.versionNum_201902);

            info.AddValue("eUserLevel", eUserLevel);
            info.AddValue("sUsername", sUsername);
            info.AddValue("sPassword", sPassword);

        }
        #endregion
    }
}
