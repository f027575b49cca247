/*
 * Holds one agenda item under a work plan as a property bag. Most numeric links are nullable ints,
 * so a missing plan, category, status or owner reads as null rather than 0. custid, checkstate and
 * reqcheck are plain values that start at 0 or false. Approval is carried as a state number
 * together with a separate display text.
 */
using System;

namespace Allerex.SMS.Model
{
    public class aim_agenda
    {
        public aim_agenda()
        {

        }

        #region 私有变量


        private int _agendaid;
        private int? _aimid;
        private int? _aimlevel;
        /// <summary>
        /// Public field: callers can read or write it directly or through aimlevelText, and both
        /// reach the same storage.
        /// </summary>
        public string _aimlevelText;
        /// <summary>
        /// Exposed as beginTime and endTime, whose casing differs from the field names.
        /// </summary>
        private DateTime? _begintime;
        private DateTime? _endtime;
        private string _title;
        private string _contents;
        private int? _finishid;
        private string _finishText;
        private int? _userid;
        /// <summary>
        /// Starts as an empty string, so a new item reports no participants as "" rather than null;
        /// executerids does the same, but executetype starts null.
        /// </summary>
        private string _executers = "";
        private string _executetype;
        private string _executerids = "";
        private int _custid;
        /// <summary>
        /// reqcheck, checkstate and checkstateText are independent, so setting the flag does not
        /// change the state.
        /// </summary>
        private bool _reqcheck;
        private int _checkstate;
        private string _checkstateText;
        /// <summary>
        /// cycles and aimcolor are free strings whose format this class does not check.
        /// </summary>
        private string _cycles;
        private string _aimcolor;
        private string _checkadvice;
     
        #endregion

        #region 公共属性体
        

        /// <summary>
        /// 议程ID
        /// </summary>
        public int agendaid
        {
            get { return _agendaid; }
            set { _agendaid = value; }
        }
        
        /// <summary>
        /// 工作计划ID
        /// </summary>
        public int? aimid
        {
            get { return _aimid; }
            set { _aimid = value; }
        }
        
        /// <summary>
        /// 分类ID
        /// </summary>
        public int? aimlevel
        {
            get { return _aimlevel; }
            set { _aimlevel = value; }
        }
        
        /// <summary>
        /// 分类
        /// </summary>
        public string aimlevelText
        {
            get { return _aimlevelText; }
            set { _aimlevelText = value; }
        }
        
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime? beginTime
        {
            get { return _begintime; }
            set { _begintime = value; }
        }
        
        /// <summary>
        /// 截至日期
        /// </summary>
        public DateTime? endTime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        
        /// <summary>
        /// 主题
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        
        /// <summary>
        /// 内容
        /// </summary>
        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        
        /// <summary>
        /// 执行状态ID
        /// </summary>
        public int? finishid
        {
            // A nullable status ID paired with finishText; the two are set separately.
            get { return _finishid; }
            set { _finishid = value; }
        }
        
        /// <summary>
        /// 执行状态
        /// </summary>
        public string finishText
        {
            get { return _finishText; }
            set { _finishText = value; }
        }
        
        /// <summary>
        /// 用户ID
        /// </summary>
        public int? userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        
        /// <summary>
        /// 参与人
        /// </summary>
        public string executers
        {
            get { return _executers; }
            set { _executers = value; }
        }

        /// <summary>
        /// Has no summary; it holds a string beside executers and executerids and starts null.
        /// </summary>
        public string executetype
        {
            get { return _executetype; }
            set { _executetype = value; }
        }

        
        /// <summary>
        /// 参与人ID
        /// </summary>
        public string executerids
        {
            get { return _executerids; }
            set { _executerids = value; }
        }
        
        /// <summary>
        /// 客户ID
        /// </summary>
        public int custid
        {
            // Not nullable, so an item with no customer reports 0.
            get { return _custid; }
            set { _custid = value; }
        }
        
        /// <summary>
        /// 是否需要审批
        /// </summary>
        public bool reqcheck
        {
            get { return _reqcheck; }
            set { _reqcheck = value; }
        }
        
        /// <summary>
        /// 审批状态
        /// </summary>
        public int checkstate
        {
            get { return _checkstate; }
            set { _checkstate = value; }
        }
        
        /// <summary>
        /// 审批状态
        /// </summary>
        public string checkstateText
        {
            get { return _checkstateText; }
            set { _checkstateText = value; }
        }
        
        /// <summary>
        /// 重复周期
        /// </summary>
        public string cycles
        {
            get { return _cycles; }
            set { _cycles = value; }
        }
        
        /// <summary>
        /// 颜色
        /// </summary>
        public string aimcolor
        {
            get { return _aimcolor; }
            set { _aimcolor = value; }
        }
        
        /// <summary>
        /// 审核意见
        /// </summary>
        public string checkadvice
        {
            // checkadvice is free text, separate from checkstate.
            get { return _checkadvice; }
            set { _checkadvice = value; }
        }
      

        #endregion
    }
}
