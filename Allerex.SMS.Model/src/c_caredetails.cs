/*
 * Plain data holder for seven values, each property passing straight to its private field.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// c_caredetails:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class c_caredetails
	{
		public c_caredetails()
        {}
		#region Model
		private int _id;
		/// <summary>
		/// taskid is a string while contactid and id are ints, so matching it against an integer id
		/// needs a conversion.
		/// </summary>
		private string _taskid;
		private int _contactid;
		private DateTime _caredate;
		private string _myname;
		/// <summary>
		/// userid and setdate are nullable and read null until set, unlike caredate, which reads
		/// DateTime.MinValue.
		/// </summary>
		private int? _userid;
		private System.DateTime? _setdate;
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string taskid
		{
			set{ _taskid=value;}
			get{return _taskid;}
		}
		public int contactid
		{
			set{ _contactid=value;}
			get{return _contactid;}
		}
		public DateTime caredate
		{
			set{ _caredate=value;}
			get{return _caredate;}
		}
		public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
		public int? userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public System.DateTime? setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		#endregion Model

	}
}
