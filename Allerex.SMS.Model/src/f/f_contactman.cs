/*
 * Links a contact person to a project and a customer. It holds its own id; the project, contact,
 * sort and customer ids; a remark; and the recording user's id and name. f_contactmanvw derives
 * from this class, so any field added here also appears there.
 */
namespace Allerex.SMS.Model.f
{
	/// <summary>
	/// f_contactman:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class f_contactman
	{
		public f_contactman()
		{}
		#region Model
		private int _fcontactmanid;
		private int _projectid;
		private int _contactmanid;
		private int _sortid;
		private int _custid;
		private string _remark;
		/// <summary>
		/// userid is a plain int and reads 0 when unset.
		/// </summary>
		private int _userid;
        private string _myname;
		public int fcontactmanid
		{
			set{ _fcontactmanid=value;}
			get{return _fcontactmanid;}
		}
        public int userid
		{
            set { _userid = value; }
			get{return _userid;}
		}

        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }


		public int projectid
		{
			set{ _projectid=value;}
			get{return _projectid;}
		}
		public int contactmanid
		{
			set{ _contactmanid=value;}
			get{return _contactmanid;}
		}
		public int sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}
		public int custid
		{
			set{ _custid=value;}
			get{return _custid;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
