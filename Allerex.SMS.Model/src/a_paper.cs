/*
 * Holds one paper record as plain get/set properties over private fields, with no checks, defaults
 * or logic; callers fill and read it field by field, and no member depends on another.
 */
using System;
namespace Allerex.SMS.Model
{
 	//a_paper
	public class a_paper
	{
		/// <summary>
		/// The empty constructor leaves every field at its language default: the ints at 0, setdate
		/// at DateTime.MinValue and the strings at null.
		/// </summary>
		public a_paper()
		{}
		#region Model
		private int _paperid;
		private int _courseid;
		private string _title;
		private DateTime _setdate;
		private int _userid;
		private string _myname;
		private string _standard;
		/// <summary>
		/// A decimal rather than an int, so fractional values such as 1.5 are stored as given,
		/// while standard beside it stays a string.
		/// </summary>
		private decimal _papertime;
		private int _sortid;
		private string _remarks;
        public int paperid
		{
			set{ _paperid=value;}
			get{return _paperid;}
		}
		/// <summary>
		/// 课程编号
		/// </summary>
        public int courseid
		{
			set{ _courseid=value;}
			get{return _courseid;}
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
		/// 添加时间
		/// </summary>
        public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		/// <summary>
		/// 添加人编号
		/// </summary>
        public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		/// <summary>
		/// 添加人
		/// </summary>
        public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
		/// <summary>
		/// 标准分
		/// </summary>
        public string standard
		{
			set{ _standard=value;}
			get{return _standard;}
		}
		/// <summary>
		/// 考试时间(分钟)
		/// </summary>
        public decimal papertime
		{
			set{ _papertime=value;}
			get{return _papertime;}
		}
		/// <summary>
		/// 排序编号
		/// </summary>
        public int sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}
		/// <summary>
		/// 备注
		/// </summary>
        public string remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		#endregion Model
	}
}
