/*
 * Holds one user account: login name and passwords string, personal and contact details, a head
 * picture as bytes, and isopen, online and sex flags. It also keeps role, business and department
 * ids, creation and last login times, and a shortphone. rolename, departmentname and businesstext
 * are separate display strings that nothing here fills from roleid, departmentid and business, so
 * whoever loads a user must set both. No property validates or transforms its value.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// u_users:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class u_users
	{
		#region Model
		private int _userid;
		private DateTime _createtime;
		private string _remark;
		/// <summary>
		/// headpic keeps the caller's array reference, so changing that array afterwards also
		/// changes what this user holds.
		/// </summary>
		private byte[] _headpic;
		private bool _isopen;
		private bool _online;
		private string _companyname;
		private string _mobile;
		private string _phone;
		private string _email;
		private string _fax;
		private string _username;
		private string _address;
		private string _passwords;
		private string _myname;
		/// <summary>
		/// sex is a bool, so only two values fit and an unset user reads false.
		/// </summary>
		private bool _sex;
		private int _roleid;
        private int _business;
        private int _departmentid;
        /// <summary>
        /// createtime and lastLoginTime are non-nullable, so an unassigned time reads
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _lastlogintime;
        private string _rolename;
        private string _departmentname;
        private string _businesstext;
        public string departmentname
        {
            get { return _departmentname; }
            set { _departmentname = value; }
        }

        public string businesstext
        {
            get { return _businesstext; }
            set { _businesstext = value; }
        }
        public string rolename
        {
            get { return _rolename; }
            set { _rolename = value; }
        }
		public int userID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public DateTime createtime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public byte[] headpic
		{
			set{ _headpic=value;}
			get{return _headpic;}
		}
		/// <summary>
		/// 0不公开,1公开
		/// </summary>
		public bool isopen
		{
			set{ _isopen=value;}
			get{return _isopen;}
		}
		public bool online
		{
			set{ _online=value;}
			get{return _online;}
		}
		public string companyName
		{
			set{ _companyname=value;}
			get{return _companyname;}
		}
		public string mobile
		{
			set{ _mobile=value;}
			get{return _mobile;}
		}
		public string phone
		{
			set{ _phone=value;}
			get{return _phone;}
		}
		public string email
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string fax
		{
			set{ _fax=value;}
			get{return _fax;}
		}
		public string userName
		{
			set{ _username=value;}
			get{return _username;}
		}
		public string address
		{
			set{ _address=value;}
			get{return _address;}
		}
		public string passwords
		{
			set{ _passwords=value;}
			get{return _passwords;}
		}
		public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
		public bool sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		public int roleid
		{
			set{ _roleid=value;}
			get{return _roleid;}
		}
        public int business
        {
            set { _business = value; }
            get { return _business; }
        }	
        public int departmentid
        {
            set { _departmentid = value; }
            get { return _departmentid; }
        }
        public DateTime lastLoginTime
        {
            set { _lastlogintime = value; }
            get { return _lastlogintime; }
        }
        /// <summary>
        /// shortphone is declared apart from the other fields but works the same way, as a plain
        /// backing field.
        /// </summary>
        private string _shortphone;
        public string shortphone
        {
            get => _shortphone;
            set => _shortphone = value;
        }
		#endregion Model

	}
}
