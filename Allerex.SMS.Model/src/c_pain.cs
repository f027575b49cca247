/*
 * Stores one customer pain record: the customer and user it concerns with their names, plus
 * contents, reason, painer and influence texts and an update time. Properties do nothing beyond
 * getting and setting their fields.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类c_pain 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class c_pain
	{
		public c_pain()
		{}
		#region Model
		private int _painid;
		private int _custid;
        private string _custname;
		/// <summary>
		/// userid is a plain int here, not nullable, so a record with no user reads 0.
		/// </summary>
		private int _userid;
		private string _myname;
		private string _contents;
		private string _reason;
		private string _painer;
		private string _influence;
		/// <summary>
		/// updatetime is not nullable, so an unset value reads as DateTime.MinValue rather than
		/// null.
		/// </summary>
		private DateTime _updatetime;
		public int painid
		{
			set{ _painid=value;}
			get{return _painid;}
		}
		public int custid
		{
			set{ _custid=value;}
			get{return _custid;}
		}


        public string custname
        {
            set { _custname = value; }
            get { return _custname; }
        }

		public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}


        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }

		public string contents
		{
			set{ _contents=value;}
			get{return _contents;}
		}
		public string reason
		{
			set{ _reason=value;}
			get{return _reason;}
		}
		public string painer
		{
			set{ _painer=value;}
			get{return _painer;}
		}
		public string influence
		{
			set{ _influence=value;}
			get{return _influence;}
		}
		public DateTime updatetime
		{
			set{ _updatetime=value;}
			get{return _updatetime;}
		}
		#endregion Model

	}
}
