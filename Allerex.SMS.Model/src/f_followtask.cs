/*
 * Holds one follow-up task record as plain get/set properties with no logic. It carries the ids
 * followid, projectid and taskid side by side, records who added it and who acts on it, and tracks
 * check status, success, state, costs and times. Every property is set and read on its own, with
 * no derived values.
 */
using System;
namespace Allerex.SMS.Model
{
 	//f_followtask
	public class f_followtask
	{
		public f_followtask()
		{}
		#region Model
		private int _actionid;
		private int _followid;
		private int _projectid;
		private int _taskid;
		private string _title;
		private string _contents;
		private DateTime _begintime;
		private DateTime? _endtime;
		private bool _mustdo;
		/// <summary>
		/// actionerid is a string, unlike the int ids, and actioners is a separate string; nothing
		/// here splits, parses or matches one against the other.
		/// </summary>
		private string _actionerid;
		private string _actioners;
		private string _myname;
		private int _userid;
		/// <summary>
		/// checkstate is an int, so besides the two codes in its summary any other int is stored;
		/// checker and checkerid are neither cleared nor required by it.
		/// </summary>
		private int _checkstate;
		private string _checker;
		private int? _checkerid;
		/// <summary>
		/// success is a nullable bool with three states: null until assigned, then true or false,
		/// so an unset value is not read as false.
		/// </summary>
		private bool? _success;
		/// <summary>
		/// state defaults to 0 and any int is accepted; nothing moves it between the four listed
		/// codes or ties it to success or endtime.
		/// </summary>
		private int _state;
		/// <summary>
		/// forecastcost and cost are nullable decimals and are never compared or summed here.
		/// </summary>
		private decimal? _forecastcost;
		private decimal? _cost;
		/// <summary>
		/// setdate and updatetime are non-nullable, so unset values read DateTime.MinValue; neither
		/// is stamped automatically by this class.
		/// </summary>
		private DateTime _setdate;
		private DateTime _updatetime;
		private string _solutions;
		private string _custvalue;
        /// <summary>
        /// 编号
        /// </summary>
        public int actionid
		{
			set{ _actionid=value;}
			get{return _actionid;}
		}
		/// <summary>
		/// 跟进活动编号
		/// </summary>
        public int followid
		{
			set{ _followid=value;}
			get{return _followid;}
		}
		/// <summary>
		/// 项目编号
		/// </summary>
        public int projectid
		{
			set{ _projectid=value;}
			get{return _projectid;}
		}
		/// <summary>
		/// 模板编号
		/// </summary>
        public int taskid
		{
			set{ _taskid=value;}
			get{return _taskid;}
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
		/// 主题
		/// </summary>
        public string contents
		{
			set{ _contents=value;}
			get{return _contents;}
		}
		/// <summary>
		/// 开始时间
		/// </summary>
        public DateTime begintime
		{
			set{ _begintime=value;}
			get{return _begintime;}
		}
		/// <summary>
		/// 结束时间
		/// </summary>
        public DateTime? endtime
		{
			set{ _endtime=value;}
			get{return _endtime;}
		}
		/// <summary>
		/// 是否必做
		/// </summary>
        public bool mustdo
		{
			set{ _mustdo=value;}
			get{return _mustdo;}
		}
		/// <summary>
		/// 执行人编号
		/// </summary>
        public string actionerid
		{
			set{ _actionerid=value;}
			get{return _actionerid;}
		}
		/// <summary>
		/// 执行人
		/// </summary>
        public string actioners
		{
			set{ _actioners=value;}
			get{return _actioners;}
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
		/// 添加人编号
		/// </summary>
        public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		/// <summary>
		/// 0未检查 1已检查
		/// </summary>
        public int checkstate
		{
			set{ _checkstate=value;}
			get{return _checkstate;}
		}
		/// <summary>
		/// 检查人
		/// </summary>
        public string checker
		{
			set{ _checker=value;}
			get{return _checker;}
		}
		/// <summary>
		/// 检查人编号
		/// </summary>
        public int? checkerid
		{
			set{ _checkerid=value;}
			get{return _checkerid;}
		}
		/// <summary>
		/// 是否成功
		/// </summary>
        public bool? success
		{
			set{ _success=value;}
			get{return _success;}
		}
		/// <summary>
		/// 状态(0新建、1进行中、2挂起、3已完成)
		/// </summary>
        public int state
		{
			set{ _state=value;}
			get{return _state;}
		}
		/// <summary>
		/// 预估费用
		/// </summary>
        public decimal? forecastcost
		{
			set{ _forecastcost=value;}
			get{return _forecastcost;}
		}
		/// <summary>
		/// 耗费
		/// </summary>
        public decimal? cost
		{
			set{ _cost=value;}
			get{return _cost;}
		}
        public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
        public DateTime updatetime
		{
			set{ _updatetime=value;}
			get{return _updatetime;}
		}
		/// <summary>
		/// 解决办法
		/// </summary>
        public string solutions
		{
			set{ _solutions=value;}
			get{return _solutions;}
		}
		/// <summary>
		/// 客户价值
		/// </summary>
        public string custvalue
		{
			set{ _custvalue=value;}
			get{return _custvalue;}
		}
		#endregion Model
	}
}
