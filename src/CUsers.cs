/*
 * Manages the loaded user accounts, the current logged-in user and a remember-name flag, and
 * serializes all three through ISerializable with a version tag. A new instance holds one
 * SuperManger account built from CUserManager's default name and password. User names act as keys:
 * Add rejects a name already present, and lookups, removal and the current-user getter all match
 * by sUsername. The filtered views return new CUsers containers that share the same CUserBase
 * objects as this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Inspect_Model
{
    //用户管理对象,可序列化
    [Serializable]
    public class CUsers : ISerializable
    {


        #region 属性
        //当前登录用户
        CUserBase userBase;

        //当前是否记住用户名
        public bool IsRemember;

        //当前加载的所有用户
        List<CUserBase> users { get; set; } = new List<CUserBase>();


        #endregion

        #region 构造和析构函数
        //构造函数
        public CUsers()
        {
            DefaultData();
        }


        //默认值构造函数
        public void DefaultData()
        {
            // Clear runs first, so calling this on a populated instance leaves only the default
            // account.
            Clear();
            CUserBase User = new CUserBase();
            User.eUserLevel = enumUserLevel.SuperManger;
            User.sUsername = CUserManager.sTopDefUserName;
            // The password goes through CPubData.MD5Encrypt, the same call CUserBase uses to
            // initialize sPassword, so all stored passwords share one form.
            User.sPassword = CPubData.MD5Encrypt(CUserManager.sTopDefPassword);
            users.Add(User);
        }

        #endregion

        #region function操作




        //默认用户
        public CUserBase UserBase
        {
            get
            {
                if (null == userBase)
                {
                    return null;
                }
                else
                {
                    // Returns the matching entry from users rather than the stored object. Edits
                    // made through the collection are therefore visible here. If that user has
                    // been removed from the list, this returns null even though userBase is still
                    // set.
                    CUserBase user = GetUser(userBase.sUsername);
                    if (null != user)
                    {
                        return user;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            set
            {
                userBase = value;
            } 
        }

        //索引器
        public CUserBase this[int index]
        {
            get
            {
                return users[index];
            }

        }

        //用户数量获取
        public int Count
        {
            get { return users.Count; }
        }
        //添加
        public bool Add(CUserBase ThisObj)
        {

            if (ThisObj == null)
            {
                return false;
            }
            // Uniqueness is by user name only. An account with the same name but a different level
            // or password is also rejected.
            if (IsExist(ThisObj))
            {
                return false;
            }
            users.Add(ThisObj);
            return true;
        }
        //删除
        public void Remove(CUserBase ThisObj)
        {
            users.Remove(ThisObj);
        }

        //删除
        public void RemoveAt(int index)
        {
            users.RemoveAt(index);
        }
        //清空所有
        public void Clear()
        {
            users.Clear();
        }

        //根据name 移除
        public bool RemoveByName(string username)
        {
            // Removes the entries whose name matches. The result is true for any non-empty name,
            // whether or not anything was removed.
            if(null==users|| string.IsNullOrEmpty(username))
            {
                return false;
            }
            for (int i = 0; i < users.Count; i++)
            {
                if (users[i].sUsername == username)
                {
                    users.RemoveAt(i);
                }

            }
            return true;
        }

       //判断事否已经存在
       public bool IsExist(CUserBase user)
       {
            if(null==users||null==user)
            {
                return false;
            }
            for (int i = 0; i < users.Count; i++)
            {
                if (users[i].sUsername == user.sUsername)
                {
                    return true;
                }
            }
            return false;
       }

        //根据名字获取对象
        public CUserBase GetUser(string username)
        {
            if(null==users || string.IsNullOrEmpty(username))
            {
                return null;
            }
            for (int i = 0; i < users.Count; i++)
            {
                if(users[i].sUsername== username)
                {
                    return users[i];
                }
            }
            return null;
        }

        //完成拷贝
        public CUsers Copy()
        { 
            CUsers cUsers = new CUsers();
            // The constructor has already added the default account, so it is removed before
            // copying. Otherwise Add would keep it and reject a copied user with the same name.
            cUsers.Clear();

            for (int i = 0; i < users.Count; i++)
            {
                cUsers.Add(users[i].Copy());
            }
            // Users are deep-copied, but the current-user reference is shared with the source. The
            // copy's UserBase getter still resolves it by name against the copied list.
            cUsers.userBase = userBase; 
            cUsers.IsRemember = IsRemember; 
            return cUsers;
        }
        //根据用户类型获取所有相关用户
        public CUsers GetThePowerUsers(enumUserLevel level)
        {
            if(null==users || users.Count<=0)
            {
                // An empty source gives null, while a source with no users at that level gives an
                // empty container, so callers must handle both results.
                return null;
            }
            CUsers  cUsers = new CUsers();
            cUsers.Clear();
            for (int i = 0; i < users.Count; i++)
            {
                if(level==users[i].eUserLevel)
                {
                    cUsers.Add(users[i]);
                }
            }
            return cUsers;
        }
        //根据用户类型获取所有相关用户
        public CUsers GetTheManageUsers(enumUserLevel level)
        {
            if (null == users || users.Count <= 0)
            {
                return null;
            }
            CUsers cUsers = new CUsers();
            cUsers.Clear();
            for (int i = 0; i < users.Count; i++)
            {
                // SuperManger sees every Manager and NormalUser account, and Manager sees only
                // NormalUser accounts. Any other level gets an empty result.
                if(level==enumUserLevel.SuperManger)
                {
                    if ((enumUserLevel.Manager == users[i].eUserLevel) || (users[i].eUserLevel == enumUserLevel.NormalUser))
                    {
                        cUsers.Add(users[i]);
                    }
                }
                else if(level == enumUserLevel.Manager)
                {
                    if (users[i].eUserLevel == enumUserLevel.NormalUser)
                    {
                        cUsers.Add(users[i]);
                    }
                }
            }
            return cUsers;
        }

        #endregion

        #region 流水化操作

        enum enumUsers_Ver
        {
            versionNum_201902 = 1, //201902版本
        };

        /// <summary>
        /// Unlike the public constructor, this one does not add the default account. With a
        /// mismatched tag, the users list stays empty and no current user is set.
        /// </summary>
        protected CUsers(SerializationInfo info, StreamingContext context)
        {
            object obj = info.GetValue("enumUsers_Ver", typeof(enumUsers_Ver));
            if (obj != null)
            {
                enumUsers_Ver ver = (enumUsers_Ver)obj;
                if (ver == enumUsers_Ver.versionNum_201902)
                {
                    users = (List<CUserBase>)info.GetValue("users", typeof(List<CUserBase>));
                    userBase = (CUserBase)info.GetValue("userBase", typeof(CUserBase));
                    IsRemember = (bool)info.GetValue("IsRemember", typeof(bool));
                }
            }
        }


        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("enumUsers_Ver", enumUsers_Ver.versionNum_201902);

            info.AddValue("users", users);
            info.AddValue("userBase", userBase);
            info.AddValue("IsRemember", IsRemember);
        }
        #endregion
    }
}
