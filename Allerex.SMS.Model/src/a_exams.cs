/*
 * Carries one exam question record: its id, the paper and type ids it belongs to, its title,
 * analysis text, a sorce value, entry time, and the entering user's id and name. Each property
 * only reads and writes its own backing field, with no validation.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类a_exams 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class a_exams
	{
		public a_exams()
		{}
		#region Model
		private int _examid;
		private int _paperid;
		private int _sortid;
		private string _subject;
		private string _answer;
		/// <summary>
		/// sorce is nullable, so an unset value stays null rather than 0, and arithmetic on it
		/// gives null unless HasValue is checked first.
		/// </summary>
		private decimal? _sorce;
		/// <summary>
		/// setdate and userid are nullable, so a question can exist with no entry information at
		/// all.
		/// </summary>
		private DateTime? _setdate;
		private int? _userid;
		private string _myname;
		public int examid
		{
			set{ _examid=value;}
			get{return _examid;}
		}
		/// <summary>
		/// 试卷Id
		/// </summary>
		public int paperid
		{
			set{ _paperid=value;}
			get{return _paperid;}
		}
		/// <summary>
		/// 类型Id
		/// </summary>
		public int sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}
		/// <summary>
		/// 试题名称
		/// </summary>
		public string subject
		{
			set{ _subject=value;}
			get{return _subject;}
		}
		/// <summary>
		/// 分析
		/// </summary>
		public string answer
		{
			set{ _answer=value;}
			get{return _answer;}
		}
		public decimal? sorce
		{
			set{ _sorce=value;}
			get{return _sorce;}
		}
		/// <summary>
		/// 录入时间
		/// </summary>
		public DateTime? setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		/// <summary>
		/// 录入人
		/// </summary>
		public int? userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		/// <summary>
		/// 录入人姓名
		/// </summary>
		public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
		#endregion Model

    }
}
