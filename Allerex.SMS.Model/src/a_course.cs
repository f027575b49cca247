/*
 * Plain data holder whose properties each read and write one private field with no checks, so ids
 * and their matching text fields, such as sortid and sortText or source and sourceText, stay in
 * step only when the caller sets both.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// a_course:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class a_course
	{
		public a_course()
        {}
		#region Model
		/// <summary>
		/// With no initializers, ints start at 0 and strings at null, so 0 is also what an unset id
		/// reads.
		/// </summary>
		private int _courseid;
		private string _coursename;
		private int _source;
		private string _sourceText;
		private string _remarks;
		private DateTime _setdate;
		private int _userid;
		private string _myname;
		private int _sortid;
		private string _sortText;
		private int _actionid;
		private string _actionText;
		/// <summary>
		/// tranid and TrainText are held separately; changing one never updates the other.
		/// </summary>
		private int _tranid;
		private int _orderid;
		private string _TrainText;
		public int courseid
		{
			set{ _courseid=value;}
			get{return _courseid;}
		}
		public string coursename
		{
			set{ _coursename=value;}
			get{return _coursename;}
		}
		public int source
		{
			set{ _source=value;}
			get{return _source;}
		}
		public string sourceText
		{
			set{ _sourceText=value;}
			get{return _sourceText;}
		}
		public string remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		/// <summary>
		/// setdate is a non-nullable DateTime, so an unset value reads DateTime.MinValue rather
		/// than null.
		/// </summary>
		public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
		public int sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}
		public string sortText
		{
			set{ _sortText=value;}
			get{return _sortText;}
		}
		public int actionid
		{
			set{ _actionid=value;}
			get{return _actionid;}
		}
		public string actionText
		{
			set{ _actionText=value;}
			get{return _actionText;}
		}
		public int tranid
		{
			set{ _tranid=value;}
			get{return _tranid;}
		}
		public int orderid
		{
			set{ _orderid=value;}
			get{return _orderid;}
		}
		public string TrainText
		{
			set{ _TrainText=value;}
			get{return _TrainText;}
		}
		#endregion Model

	}
}
