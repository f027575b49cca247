/*
 * Holds one service record as plain get/set properties over private fields, with no checks or
 * logic. It mixes identifiers (serviceid, servicecode, custid, contactmanid, dealid, userid),
 * coded values each paired with a separate text property, nullable timestamps and money amounts,
 * free text, and fifteen generic string slots. No property fills, checks or derives another, so a
 * loader that sets a code must also set its text, and values outside the codes listed in the
 * summaries are stored as given.
 */
using System;
namespace Allerex.SMS.Model
{
 	//c_service
	public class c_service
	{
		/// <summary>
		/// The empty constructor leaves ints at 0, setdate at DateTime.MinValue, and every nullable
		/// and string field at null.
		/// </summary>
		public c_service()
		{}
		#region Model
		private int _serviceid;
		/// <summary>
		/// servicecode is a string held apart from the int serviceid; the two are never compared or
		/// generated from each other here.
		/// </summary>
		private string _servicecode;
		private int _custid;
		private int _contactmanid;
		private int _userid;
		private string _myname;
		private string _custname;
		private string _contactman;
		private int _dealid;
		private string _dealname;
		/// <summary>
		/// Six codes come with a text twin: dealtype, sortid, urgentlevel, source, result and
		/// statisfied each pair with the field of the same name ending in Text, and the int and
		/// string are set separately.
		/// </summary>
		private int _dealtype;
		private string _dealtypeText;
		private int _sortid;
		private string _sortText;
		private int _urgentlevel;
		private string _urgentlevelText;
		/// <summary>
		/// source and statisfied are nullable ints, while dealtype, sortid, urgentlevel and result
		/// are plain ints that read 0 when unset, so for those four a stored 0 and an unset value
		/// look the same.
		/// </summary>
		private int? _source;
		private string _sourceText;
		/// <summary>
		/// Of the six time fields only setdate is non-nullable; reqtime, custtime, activetime,
		/// begintime and endtime read null until assigned, and no ordering between them is checked.
		/// </summary>
		private DateTime? _reqtime;
		private DateTime _setdate;
		/// <summary>
		/// charge and pay are nullable decimals, so null stays distinct from 0; nothing here
		/// multiplies or totals them.
		/// </summary>
		private decimal? _charge;
		private decimal? _pay;
		private string _title;
		private string _contents;
		private string _dealcontent;
		private string _feedback;
		private int _result;
		private string _resultText;
		private int? _statisfied;
		private string _statisfiedText;
		private DateTime? _custtime;
		private DateTime? _activetime;
		private DateTime? _begintime;
		private DateTime? _endtime;
		private string _remarks;
		/// <summary>
		/// Fifteen generic string slots, field1 to field15, with no fixed meaning in this class;
		/// each starts as null.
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
		/// <summary>
		/// 自动编号
		/// </summary>
        public int serviceid
		{
			set{ _serviceid=value;}
			get{return _serviceid;}
		}
        /// <summary>
        /// 客户编号
        /// </summary>
        public int custid
		{
			// custid is a plain int, and custname, declared further down, is a separate string the
			// class never looks up from it.
			set{ _custid=value;}
			get{return _custid;}
		}
		/// <summary>
		/// 编号
		/// </summary>
        public string servicecode
		{
			set{ _servicecode=value;}
			get{return _servicecode;}
		}

        /// <summary>
        /// 联系人编号
        /// </summary>
        public int contactmanid
		{
			set{ _contactmanid=value;}
			get{return _contactmanid;}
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
        /// 添加人
        /// </summary>
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }

        public string custname
        {
            set { _custname = value; }
            get { return _custname; }
        }
        public string contactman
        {
            set { _contactman = value; }
            get { return _contactman; }
        }
		/// <summary>
		/// 客户事情(名称)编号
		/// </summary>
        public int dealid
		{
			set{ _dealid=value;}
			get{return _dealid;}
		}

        public string dealname
        {
            set { _dealname = value; }
            get { return _dealname; }
        }
		/// <summary>
		/// 事情类型
		/// </summary>
        public int dealtype
		{
			set{ _dealtype=value;}
			get{return _dealtype;}
		}

        public string dealtypeText
        {
            set { _dealtypeText = value; }
            get { return _dealtypeText; }
        }
        public int sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}

        public string sortText
        {
            set { _sortText = value; }
            get { return _sortText; }
        }
		/// <summary>
		/// 紧急程度
		/// </summary>
        public int urgentlevel
		{
			// Stored as given with no range; urgentlevelText does not follow it.
			set{ _urgentlevel=value;}
			get{return _urgentlevel;}
		}

        public string urgentlevelText
        {
            set { _urgentlevelText = value; }
            get { return _urgentlevelText; }
        }
		/// <summary>
		/// 来源方式
		/// </summary>
        public int? source
		{
			set{ _source=value;}
			get{return _source;}
		}

        public string sourceText
        {
            set { _sourceText = value; }
            get { return _sourceText; }
        }
		/// <summary>
		/// 最迟处理时间
		/// </summary>
        public DateTime? reqtime
		{
			set{ _reqtime=value;}
			get{return _reqtime;}
		}
		/// <summary>
		/// 添加时间
		/// </summary>
        public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		/// <summary>
		/// 收费基数
		/// </summary>
        public decimal? charge
		{
			set{ _charge=value;}
			get{return _charge;}
		}
		/// <summary>
		/// 补助基数
		/// </summary>
        public decimal? pay
		{
			// pay is independent of charge; setting one never changes the other.
			set{ _pay=value;}
			get{return _pay;}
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
		/// 解决方案
		/// </summary>
        public string dealcontent
		{
			set{ _dealcontent=value;}
			get{return _dealcontent;}
		}
		/// <summary>
		/// 客户反馈
		/// </summary>
        public string feedback
		{
			set{ _feedback=value;}
			get{return _feedback;}
		}
		/// <summary>
		/// 结果(0新达成 1处理中 2已经关闭)
		/// </summary>
        public int result
		{
			// Any int is stored; the three result codes in the summary are not enforced, and
			// resultText is not updated to match.
			set{ _result=value;}
			get{return _result;}
		}

        public string resultText
        {
            set { _resultText = value; }
            get { return _resultText; }
        }
		/// <summary>
		/// 客户满意度
		/// </summary>
        public int? statisfied
		{
			// Nullable, so null stays distinct from a stored 0; statisfiedText is set on its own.
			set{ _statisfied=value;}
			get{return _statisfied;}
		}

        public string statisfiedText
        {
            set { _statisfiedText = value; }
            get { return _statisfiedText; }
        }
		/// <summary>
		/// 客户相应时间
		/// </summary>
        public DateTime? custtime
		{
			set{ _custtime=value;}
			get{return _custtime;}
		}
		/// <summary>
		/// 处理时间
		/// </summary>
        public DateTime? activetime
		{
			set{ _activetime=value;}
			get{return _activetime;}
		}
		/// <summary>
		/// 开始时间
		/// </summary>
        public DateTime? begintime
		{
			// Nothing checks that begintime comes before endtime; either can be set alone, or both
			// left null.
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
		/// 备注
		/// </summary>
        public string remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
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
			set{ _field6=value;}
			get{return _field6;}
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
			set{ _field10=value;}
			get{return _field10;}
		}
        public string field11
		{
			set{ _field11=value;}
			get{return _field11;}
		}
        public string field12
		{
			set{ _field12=value;}
			get{return _field12;}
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
		#endregion Model
	}
}
