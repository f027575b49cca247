/*
 * Stores one exam attempt as independent get/set properties with no checks; the ids, names, times,
 * score and remarks are kept side by side, and none is derived from another.
 */
using System;
namespace Allerex.SMS.Model
{
 	//a_userexam
	public class a_userexam
	{
		public a_userexam()
		{}
		#region Model
		private int _eid;
		private int _userid;
		private string _myname;
		private DateTime _begintime;
		/// <summary>
		/// Nullable, so an attempt can exist with no end time: it reads null until set, whereas
		/// begintime, not nullable, reads DateTime.MinValue until assigned.
		/// </summary>
		private DateTime? _endtime;
		private int _paperid;
		private string _title;
		private decimal _scorce;
		private string _appraise;
        public int eid
		{
			set{ _eid=value;}
			get{return _eid;}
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
        public DateTime begintime
		{
			set{ _begintime=value;}
			get{return _begintime;}
		}
        public DateTime? endtime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
        public int paperid
		{
			set{ _paperid=value;}
			get{return _paperid;}
		}
        public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
        public decimal scorce
		{
			set{ _scorce=value;}
			get{return _scorce;}
		}
		/// <summary>
		/// 评语
		/// </summary>
        public string appraise
		{
			set{ _appraise=value;}
			get{return _appraise;}
		}
		#endregion Model
	}
}
