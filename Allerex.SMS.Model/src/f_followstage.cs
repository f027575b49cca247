/*
 * Data holder with no constructor, whose properties each pass straight to one private field.
 * Nothing is derived or validated: dates, cycle counts, costs and the paired name and id fields
 * are stored exactly as callers set them. Nullable members read null until set, while the plain
 * ints, the bools and the setdate and updatetime dates start at 0, false and DateTime.MinValue.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// 表：-2.4　 跟进阶段表
    /// </summary>
    public class f_followstage
    {
        private int _followid;
        private int _projectid;
        private int _stageid;
        private int _orderbyid;
        private string _stagename;
        private int _state;
        private DateTime? _begintime;
        private DateTime? _planend;
        private DateTime? _endtime;
        private int? _cycles;
        /// <summary>
        /// _compare and _cycles are nullable ints, so an unset period reads null rather than 0.
        /// </summary>
        private int? _compare;
        private int _checkstate;
        private string _checker;
        private int? _checkerid;
        private string _custstep;
        private string _teamusers;
        private string _myname;
        private int _userid;
        private decimal? _plancost;
        private decimal? _cost;
        private bool _iscostout;
        /// <summary>
        /// _number is a plain int that nothing here increments; each change needs an explicit set.
        /// </summary>
        private int _number;
        private DateTime _setdate;
        private DateTime _updatetime;
        private bool _reqcheck;
        private decimal? _rate;
        /// <summary>
        /// _custflow and _custvalue are free strings with no format enforced.
        /// </summary>
        private string _custflow;
        private string _custvalue;
        private int? _gafferid;
        private string _gaffer;
        private int? _valuenum;
        private string _stagecode;
        private string _teamuserids;
        /// <summary>
        /// 阶段代号
        /// </summary>
        public string stagecode
        {
            get { return _stagecode; }
            set { _stagecode = value; }
        }
        /// <summary>
        /// valuenum is an int? with no range check, so null, negative or any other int value is
        /// kept.
        /// </summary>
        public int? valuenum
        {
            get { return _valuenum; }
            set { _valuenum = value; }
        }
        /// <summary>
        /// 随机ID
        /// </summary>
        public int followid
        {
            // followid, projectid and stageid read 0 until set; the class holds no link between
            // them and any other type.
            set { _followid = value; }
            get { return _followid; }
        }
        /// <summary>
        /// 项目ID
        /// </summary>
        public int projectid
        {
            set { _projectid = value; }
            get { return _projectid; }
        }
        /// <summary>
        /// 阶段ID
        /// </summary>
        public int stageid
        {
            set { _stageid = value; }
            get { return _stageid; }
        }
        /// <summary>
        /// 排序ID
        /// </summary>
        public int orderbyid
        {
            set { _orderbyid = value; }
            get { return _orderbyid; }
        }
        /// <summary>
        /// 阶段
        /// </summary>
        public string stagename
        {
            set { _stagename = value; }
            get { return _stagename; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public int state
        {
            set { _state = value; }
            get { return _state; }
        }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? begintime
        {
            set { _begintime = value; }
            get { return _begintime; }
        }
        /// <summary>
        /// planend is stored independently of begintime, cycles and endtime; nothing here checks
        /// that begintime comes before planend or planend before endtime.
        /// </summary>
        public DateTime? planend
        {
            set { _planend = value; }
            get { return _planend; }
        }
        /// <summary>
        /// 完成时间
        /// </summary>
        public DateTime? endtime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        /// <summary>
        ///  周期(天)
        /// </summary>
        public int? cycles
        {
            // cycles is not computed from the dates: a stage whose begintime and endtime are ten
            // days apart still reads null here until a caller sets 10.
            set { _cycles = value; }
            get { return _cycles; }
        }
        /// <summary>
        /// 对比周期(天)(规划周期与实际周期.)
        /// </summary>
        public int? compare
        {
            // compare likewise is never derived from cycles or the dates; it holds whatever int a
            // caller stores, including negatives.
            set { _compare = value; }
            get { return _compare; }
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        public int checkstate
        {
            // checkstate is a plain int, so an unset stage reads 0; no value range is enforced.
            set { _checkstate = value; }
            get { return _checkstate; }
        }
        /// <summary>
        /// 审核人
        /// </summary>
        public string checker
        {
            set { _checker = value; }
            get { return _checker; }
        }
        /// <summary>
        /// 审核人ID
        /// </summary>
        public int? checkerid
        {
            // checkerid and checker are set separately, so one can change without the other.
            set { _checkerid = value; }
            get { return _checkerid; }
        }
        /// <summary>
        /// 客户流程(标记流程的步骤)
        /// </summary>
        public string custstep
        {
            set { _custstep = value; }
            get { return _custstep; }
        }
        /// <summary>
        /// 成员
        /// </summary>
        public string teamusers
        {
            set { _teamusers = value; }
            get { return _teamusers; }
        }
        /// <summary>
        /// 负责人ID
        /// </summary>
        public string teamuserids
        {
            // teamuserids and teamusers are independent strings; adding a member to one does not
            // update the other, and no separator format is enforced.
            set { _teamuserids = value; }
            get { return _teamuserids; }
        }
        /// <summary>
        /// 添加人
        /// </summary>
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
        /// <summary>
        /// 添加人ID
        /// </summary>
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }

        /// <summary>
        /// 规划预算钱数
        /// </summary>
        public decimal? plancost
        {
            // plancost and cost are decimal?, so plancost - cost is lifted: plancost 1000 with
            // cost null gives null, not 1000.
            set { _plancost = value; }
            get { return _plancost; }
        }

        /// <summary>
        /// 发生实际成本
        /// </summary>
        public decimal? cost
        {
            set { _cost = value; }
            get { return _cost; }
        }

        /// <summary>
        /// 是否分摊成本
        /// </summary>
        public bool iscostout
        {
            // iscostout and reqcheck are bools with no initializer, so both read false on a new
            // instance.
            set { _iscostout = value; }
            get { return _iscostout; }
        }

        /// <summary>
        /// 终结打开次数
        /// </summary>
        public int number
        {
            set { _number = value; }
            get { return _number; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime setdate
        {
            // setdate and updatetime are non-nullable and not stamped automatically; both read
            // DateTime.MinValue until set.
            set { _setdate = value; }
            get { return _setdate; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime updatetime
        {
            set { _updatetime = value; }
            get { return _updatetime; }
        }

        /// <summary>
        /// 需要客户审核
        /// </summary>
        public bool reqcheck
        {
            set { _reqcheck = value; }
            get { return _reqcheck; }
        }

        /// <summary>
        /// 分享
        /// </summary>
        public decimal? rate
        {
            // rate is decimal? with no range check, so values above 1 or 100 are kept as given.
            set { _rate = value; }
            get { return _rate; }
        }
        /// <summary>
        /// 客户流向
        /// </summary>
        public string custflow
        {
            set { _custflow = value; }
            get { return _custflow; }
        }
        /// <summary>
        /// 客户价值期望
        /// </summary>
        public string custvalue
        {
            set { _custvalue = value; }
            get { return _custvalue; }
        }

        /// <summary>
        /// 监工人ID
        /// </summary>
        public int? gafferid
        {
            // gafferid and gaffer are paired by name only; the class keeps no rule tying them.
            set { _gafferid = value; }
            get { return _gafferid; }
        }

        /// <summary>
        /// 监工人
        /// </summary>
        public string gaffer
        {
            set { _gaffer = value; }
            get { return _gaffer; }
        }
    }
}
