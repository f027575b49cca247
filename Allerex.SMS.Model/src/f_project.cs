/*
 * Holds one project record. It covers the creator's and gaffer's ids and names, code, petitioner
 * and name, and forecast amounts and dates. It also holds a checkstate with checker id, name and
 * time, ten spare text fields, and flow, value, result and remark data. Every property is a plain
 * get/set over its own field, and nothing is derived or validated here. Callers must therefore
 * keep each id consistent with its name: userid with myname, gafferid with gaffer, checkmanid with
 * checkman.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// f_project:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class f_project
	{
        /// <summary>
        /// Leaves every field at its initializer or its language default.
        /// </summary>
        public f_project()
        { }

        #region Model
        private int _projectid;
        private int _userid;
        private string _myname;
        private int _gafferid;
        private string _gaffer;
        private string _projectcode;
        private string _petitioner;
        private string _projectname;
        /// <summary>
        /// forecastsum, forecastpay and forecastrate are nullable decimals. Nothing here computes
        /// one from the others, so all three are stored as given and any of them may be null.
        /// </summary>
        private decimal? _forecastsum;
        private decimal? _forecastpay;
        private decimal? _forecastrate;
        private string _descript;
        private string _custflow;
        /// <summary>
        /// sortid is nullable here, unlike the int sortid of f_contactman, so an unassigned value
        /// reads null, not 0.
        /// </summary>
        private int? _sortid;
        /// <summary>
        /// Both forecasttime and endtime are nullable, so a project can exist without them, and no
        /// order between the two is enforced.
        /// </summary>
        private DateTime? _forecasttime;
        private DateTime? _endtime;
        /// <summary>
        /// Starts at 0, the same as the int default. checkstate is a plain integer with no range
        /// check, so any value can be assigned.
        /// </summary>
        private int _checkstate = 0;
        /// <summary>
        /// checkmanid and checktime stay null until set, and nothing ties them to checkstate, so
        /// callers must update all three together.
        /// </summary>
        private int? _checkmanid;
        private string _checkman;
        /// <summary>
        /// setdate is not nullable, so a new instance reads DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _setdate;
        private DateTime? _checktime;
        /// <summary>
        /// field1 to field10 are generic string slots with no fixed meaning in this class.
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
        /// <summary>
        /// flowid and resultid are plain ints and read 0 when unset.
        /// </summary>
        private int _flowid;
        /// <summary>
        /// maxvalue and projectvalue are strings, not numbers, so comparing them needs parsing. A
        /// plain string comparison would order "9" after "10".
        /// </summary>
        private string _maxvalue;
        private string _projectvalue;
        private int _resultid;
        private string _remark;
        public int projectid
        {
            set { _projectid = value; }
            get { return _projectid; }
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
        public int gafferid
        {
            set { _gafferid = value; }
            get { return _gafferid; }
        }
        public string gaffer
        {
            set { _gaffer = value; }
            get { return _gaffer; }
        }
        public string projectcode
        {
            set { _projectcode = value; }
            get { return _projectcode; }
        }
        public string petitioner
        {
            set { _petitioner = value; }
            get { return _petitioner; }
        }
        public string projectname
        {
            set { _projectname = value; }
            get { return _projectname; }
        }
        public decimal? forecastsum
        {
            set { _forecastsum = value; }
            get { return _forecastsum; }
        }
        public decimal? forecastpay
        {
            set { _forecastpay = value; }
            get { return _forecastpay; }
        }
        public decimal? forecastrate
        {
            set { _forecastrate = value; }
            get { return _forecastrate; }
        }
        public string descript
        {
            set { _descript = value; }
            get { return _descript; }
        }
        public string custflow
        {
            set { _custflow = value; }
            get { return _custflow; }
        }
        public int? sortid
        {
            set { _sortid = value; }
            get { return _sortid; }
        }
        public DateTime? forecasttime
        {
            set { _forecasttime = value; }
            get { return _forecasttime; }
        }
        public DateTime? endtime
        {
            set { _endtime = value; }
            get { return _endtime; }
        }
        public int checkstate
        {
            set { _checkstate = value; }
            get { return _checkstate; }
        }
        public int? checkmanid
        {
            set { _checkmanid = value; }
            get { return _checkmanid; }
        }
        public string checkman
        {
            set { _checkman = value; }
            get { return _checkman; }
        }
        public DateTime setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        public DateTime? checktime
        {
            set { _checktime = value; }
            get { return _checktime; }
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

        public int flowid
        {
            set { _flowid = value; }
            get { return _flowid; }
        }

        public string maxvalue
        {
            set { _maxvalue = value; }
            get { return _maxvalue; }
        }

        public string projectvalue
        {
            set { _projectvalue = value; }
            get { return _projectvalue; }
        }
        public int resultid
        {
            set { _resultid = value; }
            get { return _resultid; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model



    }
}
