/*
 * Holds a role's ID, name, permission string and remark, and shows the role by its name when it is
 * converted to text.
 */
namespace Allerex.SMS.Model
{
    public class u_role
    {
        public u_role()
        {

        }

        #region 私有变量


        private int _roleid;
        private string _rolename;
        /// <summary>
        /// rightset and remark start as empty strings, while rolename starts null.
        /// </summary>
        private string _rightset = "";
        private string _remark = "";
     
        #endregion

        #region 公共属性体
        

        /// <summary>
        /// 角色ID
        /// </summary>
        public int roleID
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        
        /// <summary>
        /// 角色名称
        /// </summary>
        public string rolename
        {
            get { return _rolename; }
            set { _rolename = value; }
        }

        
        /// <summary>
        /// 权限设置
        /// </summary>
        public string rightset
        {
            get { return _rightset; }
            set { _rightset = value; }
        }
        
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// String conversion returns rolename, so the result is null while the name is unset.
        /// </summary>
        public override string ToString()
        {
            return this.rolename;
        }
      

        #endregion
    }
}
