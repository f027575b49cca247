/*
 * Plain data holder whose properties each pass straight through to one private field. Most ids and
 * dates are nullable, so unset values read null, while tranid and checkstate are plain ints that
 * read 0 until set. Pairs such as checkmanid and checkman, or kind and kindText, are stored
 * separately and never kept in step by this class.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// a_trainplan:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class a_trainplan
	{
		public a_trainplan()
        {}
		#region Model
		private int _tranid;
		private string _title;
		private string _purpose;
		private string _reason;
		/// <summary>
		/// This field is exposed through the property named tplan, not plan.
		/// </summary>
		private string _plan;
		private int? _kind;
		private string _kindText;
		/// <summary>
		/// begintime and endtime are stored as given; nothing here requires begintime to come
		/// before endtime, and either may be null.
		/// </summary>
		private DateTime? _begintime;
		private DateTime? _endtime;
		private int? _checkmanid;
		private string _checkman;
		private DateTime? _checkdate;
		private string _department;
		/// <summary>
		/// actionerid is a string while checkmanid is an int?, so the two ids cannot be compared
		/// without a conversion.
		/// </summary>
		private string _actionerid;
		private string _actioners;
		private DateTime? _setdate;
		private int? _userid;
		private string _myname;
		private int _checkstate;
		private string _checkstateText;
		public int tranid
		{
			set{ _tranid=value;}
			get{return _tranid;}
		}
		public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
		public string purpose
		{
			set{ _purpose=value;}
			get{return _purpose;}
		}
		public string reason
		{
			set{ _reason=value;}
			get{return _reason;}
		}
		public string tplan
		{
			set{ _plan=value;}
			get{return _plan;}
		}
		public int? kind
		{
			set{ _kind=value;}
			get{return _kind;}
		}
		public string kindText
		{
			set{ _kindText=value;}
			get{return _kindText;}
		}
		public DateTime? begintime
		{
			set{ _begintime=value;}
			get{return _begintime;}
		}
		public DateTime? endtime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
		public int? checkmanid
		{
			set{ _checkmanid=value;}
			get{return _checkmanid;}
		}
		public string checkman
		{
			set{ _checkman=value;}
			get{return _checkman;}
		}
		public DateTime? checkdate
		{
			set{ _checkdate=value;}
			get{return _checkdate;}
		}
		public string department
		{
			set{ _department=value;}
			get{return _department;}
		}
		public string actionerid
		{
			set{ _actionerid=value;}
			get{return _actionerid;}
		}
		public string actioners
		{
			set{ _actioners=value;}
			get{return _actioners;}
		}
		public DateTime? setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		public int? userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
		public int checkstate
		{
			set{ _checkstate=value;}
			get{return _checkstate;}
		}
		/// <summary>
		/// checkstateText is independent of checkstate; setting checkstate to a new value leaves
		/// the text unchanged.
		/// </summary>
		public string checkstateText
		{
			set{ _checkstateText=value;}
			get{return _checkstateText;}
		}
		#endregion Model

	}
}
