/*
 * Carries one order record as plain get/set properties with no validation or derived values.
 * Several coded values travel beside a Text string: paystate, goodsstate, paytype, invoicetype,
 * stepid, state and checkstate each have one. The class never keeps these pairs in step, so
 * whoever fills an instance must set both. Money amounts and dates are nullable while identifiers
 * and state codes are plain ints, so the former read null and the latter 0 until assigned.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// c_order:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class c_order
    {
        /// <summary>
        /// Empty constructor; every field keeps its language default, 0 or null.
        /// </summary>
        public c_order()
        { }
        #region Model
        private int _orderid;
        private string _ordercode;
        private int _custid;
        private int _contactmanid;
        private int _userid;
        private string _myname;
        private int _followerid;
        private string _follower;
        private string _custname;
        private string _contactman;
        /// <summary>
        /// Each of account, profit, payment and notpay is stored independently. Setting one never
        /// changes another, so any value a caller wants derived from the others must be computed
        /// and assigned by the caller.
        /// </summary>
        private decimal? _account;
        private decimal? _profit;
        private decimal? _payment;
        private decimal? _notpay;
        /// <summary>
        /// productnum is a plain int, so it reads 0 until assigned, and nothing in the class ties
        /// it to any list of products.
        /// </summary>
        private int _productnum;
        /// <summary>
        /// paystate and paystateText are independent fields. Assigning paystate = 1 leaves
        /// paystateText at its previous value, which is null on a new instance, and the same holds
        /// for each other code/Text pair below.
        /// </summary>
        private int _paystate;
        private string _paystateText;
        private int _goodsstate;
        private string _goodsstateText;
        /// <summary>
        /// Unlike paystate and goodsstate, paytype and invoicetype are nullable, so an unassigned
        /// one reads null rather than 0; code switching on them needs a null case.
        /// </summary>
        private int? _paytype;
        private string _paytypeText;
        private int? _invoicetype;
        private string _invoicetypeText;
        private decimal? _invoicepay;
        /// <summary>
        /// All the date fields from here to setdate are nullable and none is given a value by the
        /// class. Nothing checks their order, for example that endtime falls after setdate.
        /// </summary>
        private DateTime? _planpaytime;
        private DateTime? _plangoodstime;
        private DateTime? _paytime;
        private DateTime? _goodstime;
        private DateTime? _visittime;
        private DateTime? _endtime;
        private DateTime? _setdate;
        private int _stepid;
        private string _stepText;
        private int _state;
        private string _stateText;
        private string _descrips;
        /// <summary>
        /// field1 through field15 are fifteen independent string slots with no fixed meaning in
        /// this class; they all start null and are stored exactly as given.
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
        /// The check-related members follow the same pattern as the rest: checkstate and checkerid
        /// are ints that read 0 when unset, and checker and checkstateText are strings that read
        /// null, each stored as assigned.
        /// </summary>
        private int _checkstate;
        private string _checker;
        private int _checkerid;
        private string _checkstateText;
        /// <summary>
        /// Identifier properties such as orderid, custid and contactmanid are non-nullable, so 0
        /// cannot be told apart from an unassigned id.
        /// </summary>
        public int orderid
        {
            set { _orderid = value; }
            get { return _orderid; }
        }
        /// <summary>
        /// A string separate from the int orderid; the class neither generates it nor keeps it
        /// unique, so callers must supply it.
        /// </summary>
        public string ordercode
        {
            set { _ordercode = value; }
            get { return _ordercode; }
        }
        public int custid
        {
            set { _custid = value; }
            get { return _custid; }
        }
        public int contactmanid
        {
            set { _contactmanid = value; }
            get { return _contactmanid; }
        }
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
        public int followerid
        {
            set { _followerid = value; }
            get { return _followerid; }
        }
        public string follower
        {
            set { _follower = value; }
            get { return _follower; }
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
        public decimal? account
        {
            set { _account = value; }
            get { return _account; }
        }
        public decimal? profit
        {
            set { _profit = value; }
            get { return _profit; }
        }
        public decimal? payment
        {
            set { _payment = value; }
            get { return _payment; }
        }
        public decimal? notpay
        {
            set { _notpay = value; }
            get { return _notpay; }
        }
        public int productnum
        {
            set { _productnum = value; }
            get { return _productnum; }
        }
        public int paystate
        {
            set { _paystate = value; }
            get { return _paystate; }
        }
        public string paystateText
        {
            set { _paystateText = value; }
            get { return _paystateText; }
        }
        public int goodsstate
        {
            set { _goodsstate = value; }
            get { return _goodsstate; }
        }
        public string goodsstateText
        {
            set { _goodsstateText = value; }
            get { return _goodsstateText; }
        }
        public int? paytype
        {
            set { _paytype = value; }
            get { return _paytype; }
        }
        public string paytypeText
        {
            set { _paytypeText = value; }
            get { return _paytypeText; }
        }
        public int? invoicetype
        {
            set { _invoicetype = value; }
            get { return _invoicetype; }
        }
        public string invoicetypeText
        {
            set { _invoicetypeText = value; }
            get { return _invoicetypeText; }
        }
        /// <summary>
        /// Nullable decimal kept apart from invoicetype; a value here is stored whether or not
        /// invoicetype is set.
        /// </summary>
        public decimal? invoicepay
        {
            set { _invoicepay = value; }
            get { return _invoicepay; }
        }
        public DateTime? planpaytime
        {
            set { _planpaytime = value; }
            get { return _planpaytime; }
        }
        public DateTime? plangoodstime
        {
            set { _plangoodstime = value; }
            get { return _plangoodstime; }
        }
        public DateTime? paytime
        {
            set { _paytime = value; }
            get { return _paytime; }
        }
        public DateTime? goodstime
        {
            set { _goodstime = value; }
            get { return _goodstime; }
        }
        public DateTime? visittime
        {
            set { _visittime = value; }
            get { return _visittime; }
        }
        public DateTime? endtime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        /// <summary>
        /// Nullable here, whereas several other model classes in this namespace use a non-nullable
        /// DateTime setdate that reads DateTime.MinValue when unset. Callers must not assume the
        /// two behave alike.
        /// </summary>
        public DateTime? setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        public int stepid
        {
            set { _stepid = value; }
            get { return _stepid; }
        }
        public string stepText
        {
            set { _stepText = value; }
            get { return _stepText; }
        }
        public int state
        {
            set { _state = value; }
            get { return _state; }
        }
        public string stateText
        {
            set { _stateText = value; }
            get { return _stateText; }
        }
        public string descrips
        {
            set { _descrips = value; }
            get { return _descrips; }
        }
        public string field1
        {
            set { _field1 = value; }
            get { return _field1; }
        }
        public string field2
        {
            set { _field2 = value; }
            get { return _field2; }
        }
        public string field3
        {
            set { _field3 = value; }
            get { return _field3; }
        }
        public string field4
        {
            set { _field4 = value; }
            get { return _field4; }
        }
        public string field5
        {
            set { _field5 = value; }
            get { return _field5; }
        }
        public string field6
        {
            set { _field6 = value; }
            get { return _field6; }
        }
        public string field7
        {
            set { _field7 = value; }
            get { return _field7; }
        }
        public string field8
        {
            set { _field8 = value; }
            get { return _field8; }
        }
        public string field9
        {
            set { _field9 = value; }
            get { return _field9; }
        }
        public string field10
        {
            set { _field10 = value; }
            get { return _field10; }
        }
        public string field11
        {
            set { _field11 = value; }
            get { return _field11; }
        }
        public string field12
        {
            set { _field12 = value; }
            get { return _field12; }
        }
        public string field13
        {
            set { _field13 = value; }
            get { return _field13; }
        }
        public string field14
        {
            set { _field14 = value; }
            get { return _field14; }
        }
        public string field15
        {
            set { _field15 = value; }
            get { return _field15; }
        }
        public int checkstate
        {
            set { _checkstate = value; }
            get { return _checkstate; }
        }
        public string checkstateText
        {
            set { _checkstateText = value; }
            get { return _checkstateText; }
        }
        public string checker
        {
            set { _checker = value; }
            get { return _checker; }
        }
        public int checkerid
        {
            set { _checkerid = value; }
            get { return _checkerid; }
        }
        #endregion Model

    }
}
