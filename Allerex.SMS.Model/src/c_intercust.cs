/*
 * Holds one record tied to a customer and a contact, deriving from c_contactman and adding its own
 * get/set properties over private fields. Coded values come paired with separate text properties
 * (stepid/stepText, stepstate/stepstateText, endstate/endstateText, reason/reasonText) that the
 * class never fills from each other, so a loader must set both. Twenty generic string slots,
 * field1 to field20, close the type, and nothing here checks or derives any value.
 */
using System;
namespace Allerex.SMS.Model
{
 	//c_intercust
	public class c_intercust : c_contactman
	{
		/// <summary>
		/// The empty constructor runs the parameterless base constructor first, then leaves every
		/// field here at its default: ints at 0, bool at false, nullable values at null, and
		/// setdate at DateTime.MinValue.
		/// </summary>
		public c_intercust()
		{}
		#region Model
		private int _interid;
		/// <summary>
		/// These members sit beside whatever c_contactman declares; a base member with the same
		/// name as one here is hidden rather than replaced, so a reference typed as c_contactman
		/// would still reach the base member.
		/// </summary>
		private int _custid;
		private int _contactmanid;
        private string _contactman;
		private int _userid;
        private string _myname;
        /// <summary>
        /// followerid is a string, not an int like the other ids, and followers is kept apart from
        /// it; neither is split, parsed or matched against the other here.
        /// </summary>
        private string _followerid;
        private string _followers;
        private string _custname;
        private string _name;
		private int _stepid;
        private string _stepText;
		private int _stepstate;
        private string _stepstateText;
		private DateTime? _visitdate;
		/// <summary>
		/// curveid is a plain int, so a record with no curve assigned reads 0.
		/// </summary>
		private int _curveid;
        /// <summary>
        /// endstate is a plain bool that defaults to false, while endstateText is a separate string
        /// that stays null until assigned.
        /// </summary>
        private bool _endstate;
        private string _endstateText;
		private int _reason;
        private string _reasonText;
		/// <summary>
		/// rate, endtime, forecastsum, productnum, forecasttime and profit are nullable, so null
		/// marks a value never given, unlike setdate, which reads DateTime.MinValue when unset.
		/// </summary>
		private decimal? _rate;
		private DateTime? _endtime;
		private string _descrips;
		private decimal? _forecastsum;
		private int? _productnum;
		private DateTime? _forecasttime;
		private decimal? _profit;
		private DateTime _setdate;
		/// <summary>
		/// Twenty generic string slots with no fixed meaning in this class; each holds whatever
		/// text a caller stores, and all start as null.
		/// </summary>
		private string _field1;
		private string _field2;
		private string _field3;
		private string _field4;
		private string _field5;
		private string _field6;
		private string _field7;
		private string _field8;
		private string _field9;
		private string _field10;
		private string _field11;
		private string _field12;
		private string _field13;
		private string _field14;
		private string _field15;
		private string _field16;
		private string _field17;
		private string _field18;
		private string _field19;
		private string _field20;
        public int interid
		{
			set{ _interid=value;}
			get{return _interid;}
		}
        /// <summary>
        /// 合向客户编号
        /// </summary>
        public int custid
		{
			set{ _custid=value;}
			get{return _custid;}
		}
        /// <summary>
        /// 合向客户中的联系人编号
        /// </summary>
        public int contactmanid
		{
			set{ _contactmanid=value;}
			get{return _contactmanid;}
		}
        public string contactman
        {
            set { _contactman = value; }
            get { return _contactman; }
        }
        /// <summary>
        /// 添加人编号
        /// </summary>
        public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }

        public string followerid
        {
            set { _followerid = value; }
            get { return _followerid; }
        }
        public string followers
        {
            set { _followers = value; }
            get { return _followers; }
        }

        public string custname
        {
            set { _custname = value; }
            get { return _custname; }
        }
        /// <summary>
        /// name is separate from custname and contactman; nothing here ties the three together.
        /// </summary>
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
		/// <summary>
		/// 所处阶段
		/// </summary>
        public int stepid
		{
			// stepid is a plain int with no range; stepText beside it is a separate string.
			set{ _stepid=value;}
			get{return _stepid;}
		}
        public string stepText
        {
            set { _stepText = value; }
            get { return _stepText; }
        }

		/// <summary>
		/// 状态(0关闭、1进行中、2搁置)
		/// </summary>
        public int stepstate
		{
			// The setter stores any int; the three codes in the summary above are not enforced,
			// and stepstateText is not updated to match.
			set{ _stepstate=value;}
			get{return _stepstate;}
		}

        public string stepstateText
        {
            set { _stepstateText = value; }
            get { return _stepstateText; }
        }
		/// <summary>
		/// 最近联系时间
		/// </summary>
        public DateTime? visitdate
		{
			set{ _visitdate=value;}
			get{return _visitdate;}
		}
		/// <summary>
		/// 销售曲线编号
		/// </summary>
        public int curveid
		{
			set{ _curveid=value;}
			get{return _curveid;}
		}
        public bool endstate
        {
            set { _endstate = value; }
            get { return _endstate; }
        }
		public string endstateText
        {
            set { _endstateText = value; }
            get { return _endstateText; }
        }
        /// <summary>
        /// 合向原因
        /// </summary>
        public int reason
		{
			set{ _reason=value;}
			get{return _reason;}
		}
        /// <summary>
        /// reasonText is not looked up from reason; both are stored independently.
        /// </summary>
        public string reasonText
        {
            set { _reasonText = value; }
            get { return _reasonText; }
        }
        /// <summary>
        /// 成单概率
        /// </summary>
        public decimal? rate
		{
			// No range check: any decimal, including a negative value or one above 100, is stored
			// as given.
			set{ _rate=value;}
			get{return _rate;}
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
		/// 描述
		/// </summary>
		public string descrips
		{
			set{ _descrips=value;}
			get{return _descrips;}
		}
		/// <summary>
		/// 预计成交额
		/// </summary>
        public decimal? forecastsum
		{
			set{ _forecastsum=value;}
			get{return _forecastsum;}
		}
		/// <summary>
		/// 预计成交量
		/// </summary>
        public int? productnum
		{
			set{ _productnum=value;}
			get{return _productnum;}
		}
		/// <summary>
		/// 预计成交时间
		/// </summary>
        public DateTime? forecasttime
		{
			set{ _forecasttime=value;}
			get{return _forecasttime;}
		}
		/// <summary>
		/// 毛利润
		/// </summary>
        public decimal? profit
		{
			set{ _profit=value;}
			get{return _profit;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
        public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
        public string field1
		{
			set{ _field1=value;}
			get{return _field1;}
		}
        public string field2
		{
			set{ _field2=value;}
			get{return _field2;}
		}
        public string field3
		{
			set{ _field3=value;}
			get{return _field3;}
		}
        public string field4
		{
			set{ _field4=value;}
			get{return _field4;}
		}
        public string field5
		{
			set{ _field5=value;}
			get{return _field5;}
		}
        public string field6
		{
            set { _field6 = value; }
            get { return _field6; }
		}
        public string field7
		{
			set{ _field7=value;}
			get{return _field7;}
		}
        public string field8
		{
			set{ _field8=value;}
			get{return _field8;}
		}
        public string field9
		{
			set{ _field9=value;}
			get{return _field9;}
		}
        public string field10
		{
            set { _field10 = value; }
            get { return _field10; }
		}
        public string field11
		{
			set{ _field11=value;}
			get{return _field11;}
		}
        public string field12
		{
            set { _field12 = value; }
            get { return _field12; }
		}
        public string field13
		{
			set{ _field13=value;}
			get{return _field13;}
		}
        public string field14
		{
			set{ _field14=value;}
			get{return _field14;}
		}
        public string field15
		{
			set{ _field15=value;}
			get{return _field15;}
		}
        public string field16
		{
            set { _field16 = value; }
            get { return _field16; }
		}
        public string field17
		{
			set{ _field17=value;}
			get{return _field17;}
		}
        public string field18
		{
		    set { _field18 = value; }
            get { return _field18; }
		}
        public string field19
		{
            set { _field19 = value; }
            get { return _field19; }
		}
        public string field20
		{
		    set { _field20 = value; }
            get { return _field20; }
		}
		#endregion Model
	}
}
