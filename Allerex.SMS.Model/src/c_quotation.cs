/*
 * Holds one quotation: the customer's contact details copied in as text, links by ID to a customer
 * and to another object, twenty spare string slots and an approval state. Each property maps
 * straight to one field with no checks. One field is also public, so it can be changed without
 * going through its property.
 */
using System;

namespace Allerex.SMS.Model
{
    public class c_quotation
    {
        #region 私有变量


        private int _quotaid;
        private string _quotacode;
        private int _userid;
        private string _myname;
        private string _customer;
        private string _contactman;
        private string _tel;
        private string _fax;
        private string _email;
        private string _address;
        /// <summary>
        /// Field and property both use the name tiltle as it stands, so renaming it changes the
        /// public surface.
        /// </summary>
        private string _tiltle;
        /// <summary>
        /// Not nullable, so an unset quotation reports DateTime.MinValue.
        /// </summary>
        private DateTime _setdate;
        private int _sortid;
        private string _sortText;
        private string _contents;
        /// <summary>
        /// Nullable, so a quotation with no customer link reads null, unlike userid and sortid,
        /// which read 0.
        /// </summary>
        private int? _custid;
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
        /// <summary>
        /// These explicit starting values equal the language defaults, so a new quotation starts
        /// with objectid null, objectype 0 and checkstate 0.
        /// </summary>
        private int? _objectid = null;
        private int _objectype = 0;
        private int _checkstate = 0;
        /// <summary>
        /// Public field that checkstateText also reaches; both share one value, which starts null.
        /// </summary>
        public string _checkstateText;
        /// <summary>
        /// checker is a name string and checkerid an int, and they are set separately.
        /// </summary>
        private string _checker;
        private int _checkerid;
        #endregion
        /// <summary>
        /// Empty constructor, so every field not initialized above keeps its default.
        /// </summary>
        public c_quotation()
        {

        }

        #region 公共属性体
        /// <summary>
        /// 报价单ID
        /// </summary>
        public int quotaid
        {
            get { return _quotaid; }
            set { _quotaid = value; }
        }
        
        /// <summary>
        /// 编号
        /// </summary>
        public string quotacode
        {
            // quotacode is a string separate from quotaid; this class neither generates nor checks
            // it.
            get { return _quotacode; }
            set { _quotacode = value; }
        }
        
        /// <summary>
        /// 用户ID
        /// </summary>
        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        
        /// <summary>
        /// 我方公司
        /// </summary>
        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }
        
        /// <summary>
        /// 客户名称
        /// </summary>
        public string customer
        {
            // customer, contactman, tel, fax, email and address are plain stored copies; nothing
            // here reads them from custid.
            get { return _customer; }
            set { _customer = value; }
        }
        
        /// <summary>
        /// 客户联系人
        /// </summary>
        public string contactman
        {
            get { return _contactman; }
            set { _contactman = value; }
        }
        
        /// <summary>
        /// 客户电话
        /// </summary>
        public string tel
        {
            get { return _tel; }
            set { _tel = value; }
        }
        
        /// <summary>
        /// 客户传真
        /// </summary>
        public string fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        
        /// <summary>
        /// 客户邮箱
        /// </summary>
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        
        /// <summary>
        /// 客户地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        
        /// <summary>
        /// 报价标题
        /// </summary>
        public string tiltle
        {
            get { return _tiltle; }
            set { _tiltle = value; }
        }
        
        /// <summary>
        /// 报价日期
        /// </summary>
        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        
        /// <summary>
        /// 自定义分类ID
        /// </summary>
        public int sortid
        {
            // sortid and sortText are an ID-and-text pair that are set independently.
            get { return _sortid; }
            set { _sortid = value; }
        }
        
        /// <summary>
        /// 自定义分类
        /// </summary>
        public string sortText
        {
            get { return _sortText; }
            set { _sortText = value; }
        }
        
        /// <summary>
        /// 备注
        /// </summary>
        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }

        public int? custid
        {
            get { return _custid; }
            set { _custid = value; }
        }

        /// <summary>
        /// field1 through field20 have no summaries and no fixed meaning in this class; each stays
        /// null until set.
        /// </summary>
        public string field1
        {
            get { return _field1; }
            set { _field1 = value; }
        }

        public string field2
        {
            get { return _field2; }
            set { _field2 = value; }
        }

        public string field3
        {
            get { return _field3; }
            set { _field3 = value; }
        }

        public string field4
        {
            get { return _field4; }
            set { _field4 = value; }
        }

        public string field5
        {
            get { return _field5; }
            set { _field5 = value; }
        }

        public string field6
        {
            get { return _field6; }
            set { _field6 = value; }
        }

        public string field7
        {
            get { return _field7; }
            set { _field7 = value; }
        }

        public string field8
        {
            get { return _field8; }
            set { _field8 = value; }
        }

        public string field9
        {
            get { return _field9; }
            set { _field9 = value; }
        }

        public string field10
        {
            get { return _field10; }
            set { _field10 = value; }
        }

        public string field11
        {
            get { return _field11; }
            set { _field11 = value; }
        }

        public string field12
        {
            get { return _field12; }
            set { _field12 = value; }
        }

        public string field13
        {
            get { return _field13; }
            set { _field13 = value; }
        }

        public string field14
        {
            get { return _field14; }
            set { _field14 = value; }
        }

        public string field15
        {
            get { return _field15; }
            set { _field15 = value; }
        }

        public string field16
        {
            get { return _field16; }
            set { _field16 = value; }
        }

        public string field17
        {
            get { return _field17; }
            set { _field17 = value; }
        }

        public string field18
        {
            get { return _field18; }
            set { _field18 = value; }
        }

        public string field19
        {
            get { return _field19; }
            set { _field19 = value; }
        }

        public string field20
        {
            get { return _field20; }
            set { _field20 = value; }
        }

        /// <summary>
        /// objectid and objectype go together: a null objectid with objectype 0 is the starting
        /// state.
        /// </summary>
        public int? objectid
        {
            get { return _objectid; }
            set { _objectid = value; }
        }

        public int objectype
        {
            get { return _objectype; }
            set { _objectype = value; }
        }

        /// <summary>
        /// checkstate starts at 0 and checkstateText at null; neither the number nor its text is
        /// derived from the other.
        /// </summary>
        public int checkstate
        {
            get { return _checkstate; }
            set { _checkstate = value; }
        }

        public string checkstateText
        {
            get { return _checkstateText; }
            set { _checkstateText = value; }
        }
        public string checker
        {
            get { return _checker; }
            set { _checker = value; }
        }

        /// <summary>
        /// Stays 0 until assigned, while checker stays null.
        /// </summary>
        public int checkerid
        {
            get { return _checkerid; }
            set { _checkerid = value; }
        }


        #endregion
    }
}
