/*
 * Carries one task record as a serializable set of get/set properties: counters, money, timestamps
 * and a text configuration string. It has no behaviour, so nothing here updates one counter when
 * another changes or checks that they add up. The class is partial, so further members can be
 * added in another declaration of c_caretask in the same assembly. Several nullable fields start
 * at 0 instead of null, so a fresh object reports zero for those counters, while total, waitnum,
 * userid and the dates report null until set.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// c_caretask:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public partial class c_caretask
    {
        /// <summary>
        /// Empty constructor; all starting values come from the field initializers below, which run
        /// before this body.
        /// </summary>
        public c_caretask()
        { }
        #region Model
        private int _id;
        private string _taskid;
        /// <summary>
        /// Nullable but initialized to 0, so status is 0 rather than null on a new instance; only
        /// an explicit null assignment makes it null.
        /// </summary>
        private int? _status = 0;
        private int _tasktype = 0;
        private string _taskconfig;
        /// <summary>
        /// Left null by default, unlike successnum and failednum. Arithmetic on a null int? yields
        /// null, so code comparing counts against total must handle the null case first.
        /// </summary>
        private int? _total;
        private int? _successnum = 0;
        private int? _waitnum;
        private int? _failednum = 0;
        /// <summary>
        /// Nullable decimal starting at 0, so a fresh task reports zero spent rather than null.
        /// </summary>
        private decimal? _usedmoney = 0;
        private int? _dismantlenum = 0;
        private int? _userid;
        private string _myname;
        private DateTime? _setdate;
        private DateTime? _updatetime;
        private int? _motifyuserid;
        private string _motifyusername;
        private string _remark;
        private string _contactids = null;
        private int _carestyle = 0;

        public int id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 任务ID
        /// </summary>
        public string taskid
        {
            set { _taskid = value; }
            get { return _taskid; }
        }

        /// <summary>
        /// 状态 1
        /// </summary>
        public int? status
        {
            set { _status = value; }
            get { return _status; }
        }

        /// <summary>
        /// 任务类型 0 常规 1 目的
        /// </summary>
        public int tasktype
        {
            set { _tasktype = value; }
            get { return _tasktype; }
        }
        /// <summary>
        /// 任务配置（json串）
        /// </summary>
        public string taskconfig
        {
            // Stored as an unparsed string; the setter accepts any text and does not check its
            // format.
            set { _taskconfig = value; }
            get { return _taskconfig; }
        }
        /// <summary>
        /// 目标客户总数
        /// </summary>
        public int? total
        {
            set { _total = value; }
            get { return _total; }
        }
        /// <summary>
        /// 已处理数
        /// </summary>
        public int? successnum
        {
            set { _successnum = value; }
            get { return _successnum; }
        }
        /// <summary>
        /// 待调度客户数
        /// </summary>
        public int? waitnum
        {
            set { _waitnum = value; }
            get { return _waitnum; }
        }
        /// <summary>
        /// 处理失败量
        /// </summary>
        public int? failednum
        {
            set { _failednum = value; }
            get { return _failednum; }
        }
        /// <summary>
        /// 已花费金额
        /// </summary>
        public decimal? usedmoney
        {
            set { _usedmoney = value; }
            get { return _usedmoney; }
        }
        /// <summary>
        /// 切分后的总数
        /// </summary>
        public int? dismantlenum
        {
            set { _dismantlenum = value; }
            get { return _dismantlenum; }
        }
        /// <summary>
        /// 个人ID
        /// </summary>
        public int? userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 发布者姓名冗余
        /// </summary>
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime? setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        /// <summary>
        /// 修改时间 上次执行最后一条任务的时间
        /// </summary>
        public DateTime? updatetime {
            // Nullable, so it stays null until assigned, which lets readers tell a never-set time
            // from a real one.
            set { _updatetime = value; }
            get { return _updatetime; }
        }
        /// <summary>
        /// 修改人ID
        /// </summary>
        public int? motifyuserid
        {
            set { _motifyuserid = value; }
            get { return _motifyuserid; }
        }
        /// <summary>
        /// 修改人姓名冗余
        /// </summary>
        public string motifyusername
        {
            set { _motifyusername = value; }
            get { return _motifyusername; }
        }
        /// <summary>
        /// 说明
        /// </summary>
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        
        public string contactids {
            set { _contactids = value; }
            get { return _contactids; }
        }

        /// <summary>
        /// 0 客户 1联系人
        /// </summary>
        public int carestyle {
            set { _carestyle = value; }
            get { return _carestyle; }
        }
        #endregion Model

    }
}
