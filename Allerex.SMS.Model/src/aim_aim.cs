/*
 * Stores a set of values in private fields, each property reading and writing one of them with no
 * checks or derived values. begintime and endtime are nullable, while createtime, parentid and the
 * other ints are not and read DateTime.MinValue or 0 until set.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// aim_aim:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class aim_aim
	{
		public aim_aim()
        {}
		#region Model
		private int _aimid;
		/// <summary>
		/// _content is reached through the property contents; no property named content exists.
		/// </summary>
		private string _content;
		private string _methods;
		private DateTime? _begintime;
		private DateTime? _endtime;
		/// <summary>
		/// finishid and finishText are separate fields; the class never fills one from the other.
		/// </summary>
		private int _finishid;
		private string _finishText;
		private int _userid;
		private string _aimunit;
		private int _parentid;
		/// <summary>
		/// createtime is never defaulted to the current time; it stays DateTime.MinValue unless a
		/// caller sets it.
		/// </summary>
		private DateTime _createtime;
		private int _aimtypeid;
		private string _aimtypeText;
		private string _cycles;
		private string _aimstate;
		private string _unreason;
		private string _overcome;
		private string _harvest;
		/// <summary>
		/// salemoney is a double, so adding amounts such as 0.1 and 0.2 gives 0.30000000000000004,
		/// not exactly 0.3.
		/// </summary>
		private double _salemoney;
      
		public int aimid
		{
			set{ _aimid=value;}
			get{return _aimid;}
		}
		public string contents
		{
			set{ _content=value;}
			get{return _content;}
		}
		public string methods
		{
			set{ _methods=value;}
			get{return _methods;}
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
		public int finishid
		{
			set{ _finishid=value;}
			get{return _finishid;}
		}
		public string finishText
		{
			set{ _finishText=value;}
			get{return _finishText;}
		}
		public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string aimunit
		{
			set{ _aimunit=value;}
			get{return _aimunit;}
		}
		public int parentid
		{
			set{ _parentid=value;}
			get{return _parentid;}
		}
		public DateTime createtime
		{
			set{ _createtime=value;}
			get{return _createtime;}
		}
		public int aimtypeid
		{
			set{ _aimtypeid=value;}
			get{return _aimtypeid;}
		}
		public string aimtypeText
		{
			set{ _aimtypeText=value;}
			get{return _aimtypeText;}
		}
		public string cycles
		{
			set{ _cycles=value;}
			get{return _cycles;}
		}
		public string aimstate
		{
			set{ _aimstate=value;}
			get{return _aimstate;}
		}
		public string unreason
		{
			set{ _unreason=value;}
			get{return _unreason;}
		}
		public string overcome
		{
			set{ _overcome=value;}
			get{return _overcome;}
		}
		public string harvest
		{
			set{ _harvest=value;}
			get{return _harvest;}
		}
		public double salemoney
		{
			set{ _salemoney=value;}
			get{return _salemoney;}
		}
        /// <summary>
        /// _myname has no access modifier, so it is private like the other fields.
        /// </summary>
        string _myname;
        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }
		#endregion Model

	}
}
