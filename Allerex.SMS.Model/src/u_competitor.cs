/*
 * Holds one competitor record as plain get/set properties with no logic. Four display strings are
 * declared first, outside the Model region, and sit beside the coded members with matching names
 * (provice, city, bizid, cmptype) without being filled from them, so whoever loads a record must
 * set both. objectype, at the end, is likewise separate from objectid. Ten generic string slots
 * close the region.
 */
using System;
namespace Allerex.SMS.Model
{
 	//u_competitor
	public class u_competitor
    {
        /// <summary>
        /// The backing field is spelled _proviceName while its property is provinceName; the int?
        /// provice in the Model region is a different member.
        /// </summary>
        private string _proviceName;
        private string _cityName;
        private string _bizName;
        private string _cmptypeText;

        public string provinceName
        {
            get { return _proviceName; }
            set { _proviceName = value; }
        }
        public string cityName
        {
            get { return _cityName; }
            set { _cityName = value; }
        }

        public string bizName
        {
            get { return _bizName; }
            set { _bizName = value; }
        }

        public string cmptypeText
        {
            get { return _cmptypeText; }
            set { _cmptypeText = value; }
        }

        /// <summary>
        /// The empty constructor leaves ints at 0, provice and city at null, setdate at
        /// DateTime.MinValue, and every string at null.
        /// </summary>
        public u_competitor()
		{}
		#region Model
		private int _cmpid;
		private int _objectid;
		private string _company;
		/// <summary>
		/// bizid is an int, while industry and bizName are two more strings; nothing here relates
		/// the three.
		/// </summary>
		private int _bizid;
		private string _industry;
		private string _contactman;
		/// <summary>
		/// phone, fax, email and website are free strings with no format check.
		/// </summary>
		private string _phone;
		private string _fax;
		private string _email;
		private string _website;
		private string _address;
		/// <summary>
		/// provice and city are nullable ints, so a record can have no location code, unlike
		/// cmptype and bizid, which read 0 when unset.
		/// </summary>
		private int? _provice;
		private int? _city;
		/// <summary>
		/// pepoles is one string, not a list; whatever it holds is stored as given.
		/// </summary>
		private string _pepoles;
		/// <summary>
		/// cmptype is an int code with no range check; the kinds named in its summary are not
		/// enforced, and cmptypeText is set on its own.
		/// </summary>
		private int _cmptype;
		private string _stepdescrip;
		private string _advantage;
		private string _weakness;
		private int _userid;
		private string _myname;
		private DateTime _setdate;
		/// <summary>
		/// Ten generic string slots, field1 to field10, with no fixed meaning in this class; each
		/// starts as null.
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
        public int cmpid
		{
			set{ _cmpid=value;}
			get{return _cmpid;}
		}
		/// <summary>
		/// 客户编号
		/// </summary>
        public int objectid
		{
			set{ _objectid=value;}
			get{return _objectid;}
		}
		/// <summary>
		/// 公司
		/// </summary>
        public string company
		{
			set{ _company=value;}
			get{return _company;}
		}
		/// <summary>
		/// 行业编号
		/// </summary>
        public int bizid
		{
			set{ _bizid=value;}
			get{return _bizid;}
		}
		/// <summary>
		/// 行业
		/// </summary>
        public string industry
		{
			set{ _industry=value;}
			get{return _industry;}
		}
		/// <summary>
		/// 联系人
		/// </summary>
        public string contactman
		{
			set{ _contactman=value;}
			get{return _contactman;}
		}
		/// <summary>
		/// 电话
		/// </summary>
        public string phone
		{
			set{ _phone=value;}
			get{return _phone;}
		}
		/// <summary>
		/// 传真
		/// </summary>
        public string fax
		{
			set{ _fax=value;}
			get{return _fax;}
		}
		/// <summary>
		/// email
		/// </summary>
        public string email
		{
			set{ _email=value;}
			get{return _email;}
		}
		/// <summary>
		/// 网站
		/// </summary>
        public string website
		{
			set{ _website=value;}
			get{return _website;}
		}
		/// <summary>
		/// 详细地址
		/// </summary>
        public string address
		{
			set{ _address=value;}
			get{return _address;}
		}
		/// <summary>
		/// 省份
		/// </summary>
        public int? provice
		{
			set{ _provice=value;}
			get{return _provice;}
		}
		/// <summary>
		/// 城市
		/// </summary>
        public int? city
		{
			set{ _city=value;}
			get{return _city;}
		}
		/// <summary>
		/// 销售人员
		/// </summary>
        public string pepoles
		{
			set{ _pepoles=value;}
			get{return _pepoles;}
		}
		/// <summary>
		/// 竞争对手类型:国企、事业单位、外企、合资等
		/// </summary>
        public int cmptype
		{
			set{ _cmptype=value;}
			get{return _cmptype;}
		}
		/// <summary>
		/// 已竞标产品描述
		/// </summary>
        public string stepdescrip
		{
			set{ _stepdescrip=value;}
			get{return _stepdescrip;}
		}
		/// <summary>
		/// 优势
		/// </summary>
        public string advantage
		{
			set{ _advantage=value;}
			get{return _advantage;}
		}
		/// <summary>
		/// 劣势
		/// </summary>
        public string weakness
		{
			set{ _weakness=value;}
			get{return _weakness;}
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
			set{ _myname=value;}
			get{return _myname;}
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
		#endregion Model
        /// <summary>
        /// Declared after the Model region; objectype is an int separate from objectid, and the
        /// class never sets one from the other.
        /// </summary>
        private int _objectype;
        public int objectype
        {
            set { _objectype = value; }
            get { return _objectype; }
        }
	}
}
