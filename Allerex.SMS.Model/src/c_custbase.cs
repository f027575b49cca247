/*
 * Base data holder for a customer, extended by c_custdetail, with ids, name, location, industry,
 * source, contact details, notes and timestamps. The constructor sets every id to -1 and most
 * strings to an empty string, so a fresh instance holds -1 rather than 0 for its ids and empty
 * text rather than null in the fields it touches. Province and city are kept twice: as nullable
 * int ids in province and city, and as names in provincename and cityname, backed by _Province and
 * _City, which differ from _province and _city only in letter case. setdate, updatetime and
 * shortname are not set by the constructor and keep their type defaults.
 */
using System;
namespace Allerex.SMS.Model
{
    public class c_custbase
    {
        public c_custbase()
        {
            // custid and userid start at -1, so a new instance's ids differ from any id of 0.
            _custid = -1;
            _userid = -1;
            _custname = string.Empty;
            // province, city, bizid and sourceid are nullable yet start at -1 rather than null, so
            // code that tests HasValue finds a value on a new instance.
            _province = -1;
            _city = -1;
            _bizid = -1;
            _bizName = string.Empty;
            _industrys = string.Empty;
            _sourceid = -1;
            _sourcetext = string.Empty;
            _post = string.Empty;
            _address = string.Empty;
            _website = string.Empty;
            _phone = string.Empty;
            _fax = string.Empty;
            _peoples = string.Empty;
            _harvest = string.Empty;
            _remark = string.Empty;
            _myname = string.Empty;
            _comanpytype = string.Empty;
            // These two lines set _Province and _City, the name fields, not the nullable id fields
            // _province and _city above.
            _Province = string.Empty;
            _City = string.Empty;

        }
        private int _custid;

        public int custid
        {
            get { return _custid; }
            set { _custid = value; }
        }
        private int _userid;

        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private string _custname;

        public string custname
        {
            get { return _custname; }
            set { _custname = value; }
        }
        private int? _province;

        public int? province
        {
            get { return _province; }
            set { _province = value; }
        }
        private int? _city;

        public int? city
        {
            get { return _city; }
            set { _city = value; }
        }
        /// <summary>
        /// _Province backs provincename and _province backs province; C# treats the names as
        /// distinct because case matters.
        /// </summary>
        private string _Province;
        public string provincename
        {
            get { return _Province; }
            set { _Province = value; }
        }
        /// <summary>
        /// Same pairing for the city: _City holds the name and _city holds the nullable id.
        /// </summary>
        private string _City;
        public string cityname
        {
            get { return _City; }
            set { _City = value; }
        }


        private int? _bizid;

        public int? bizid
        {
            get { return _bizid; }
            set { _bizid = value; }
        }
        private string _bizName;

        public string bizName
        {
            get { return _bizName; }
            set { _bizName = value; }
        }
        /// <summary>
        /// industrys is a free string, separate from bizid and bizName; nothing here keeps the
        /// three aligned.
        /// </summary>
        private string _industrys;

        public string industrys
        {
            get { return _industrys; }
            set { _industrys = value; }
        }
        /// <summary>
        /// sourceid and sourcetext are stored separately, like the province and city pairs.
        /// </summary>
        private int? _sourceid;

        public int? sourceid
        {
            get { return _sourceid; }
            set { _sourceid = value; }
        }
        private string _sourcetext;

        public string sourcetext
        {
            get { return _sourcetext; }
            set { _sourcetext = value; }
        }
        private string _post;

        public string post
        {
            get { return _post; }
            set { _post = value; }
        }
        private string _address;

        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _website;

        public string website
        {
            get { return _website; }
            set { _website = value; }
        }
        private string _phone;

        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        private string _fax;

        public string fax
        {
            get { return _fax; }
            set {

                _fax = value;
            }
        }
        private string _peoples;

        public string peoples
        {
            get { return _peoples; }
            set { _peoples = value; }
        }
        private string _harvest;

        public string harvest
        {
            get { return _harvest; }
            set { _harvest = value; }
        }
        private string _remark;

        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        private string _myname;

        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }
        /// <summary>
        /// Not set in the constructor and not nullable, so a new instance reads DateTime.MinValue
        /// here.
        /// </summary>
        private DateTime _setdate;

        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        private string _comanpytype;

        public string comanpytype
        {
            get { return _comanpytype; }
            set { _comanpytype = value; }
        }
        /// <summary>
        /// Nullable and not set in the constructor, so it stays null until assigned.
        /// </summary>
        private DateTime? _updatetime;

        public DateTime? updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        /// <summary>
        /// shortname is the only string here without a constructor default, so it starts as null,
        /// not empty.
        /// </summary>
        private string _shortname;

        public string shortname
        {
            get { return _shortname; }
            set { _shortname = value; }
        }

    }
}
