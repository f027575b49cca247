/*
 * Holds one notice: its id, the posting user's id and name, a title, contents, a time, and two
 * department strings. departmentid is a string rather than an int, so it is not the same type as
 * u_users.departmentid. How values are packed into it or into departments is not defined here.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 公告
	/// </summary>
	public class u_notice
	{
		#region Model
		private int _noticeid;
		private int _userid;
		private string _title;
		private string _contents;
		/// <summary>
		/// setdate is non-nullable and reads DateTime.MinValue until set.
		/// </summary>
		private DateTime _setdate;
        private string _myname;
        private string _departments;
        private string _departmentid;
        public string departmentid
        {
            get { return _departmentid; }
            set { _departmentid = value; }
        }

		public int noticeid
		{
			set{ _noticeid=value;}
			get{return _noticeid;}
		}
		public int userID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		/// <summary>
		/// 标题
		/// </summary>
		public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
		/// <summary>
		/// 内容
		/// </summary>
		public string contents
		{
			set{ _contents=value;}
			get{return _contents;}
		}
		/// <summary>
		/// 发布时间
		/// </summary>
		public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}

        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }

        public string departments
        {
            get { return _departments; }
            set { _departments = value; }
        }
        #endregion Model

    }
}
