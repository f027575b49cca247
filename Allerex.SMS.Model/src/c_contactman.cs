/*
 * Describes a contact person by extending c_custdetail with personal details. The constructor
 * gives most fields non-null starting values, -1 for numeric references and "未知" for sex and
 * position, and these are the values CustomValue inserts for a contact whose details were never
 * filled in. Birthday is the one field left null.
 */
using System;

namespace Allerex.SMS.Model
{
    public class c_contactman : c_custdetail
    {
        /// <summary>
        /// contactid, businessID, impression and upid start at -1 rather than 0, so an unsaved
        /// contact reads -1 in each; the strings start empty rather than null.
        /// </summary>
        public c_contactman()
        {
            _contactid = -1;
            _name = string.Empty;
            // This default is not one of the two values CustomValue maps to a form of address, so
            // it appears unchanged in messages.
            _sex = "未知";
            _business = "未知";
            _mobile = string.Empty;
            _businessID = -1;
            _email = string.Empty;
            _isremind = false;
            _iskey = false;
            _department = string.Empty;
            _imnumber = string.Empty;
            // impression is nullable but starts at -1, so a new contact reads null here only if
            // null is assigned later.
            _impression = -1;
            _impressiontext = string.Empty;
            _otherphone = string.Empty;
            _upid = -1;
            _keycontactman = string.Empty;
            // Starts at a fixed 174 rather than -1 like the other references; cm_sortext starts
            // empty and is not derived from it.
            _cm_sortid = 174;
            _cm_sortext = string.Empty;
            _nickname = string.Empty;
            _mandemand = string.Empty;
            _mansolution = string.Empty;
        }

        #region 私有变量


        private int _contactid;
        private string _name;
        private string _sex;
        private string _business;
        /// <summary>
        /// Public field behind businessID; writing either one changes the same value.
        /// </summary>
        public int _businessID;
        private string _mobile;
        private string _email;
        /// <summary>
        /// The only field the constructor leaves alone, so it stays null; CustomValue formats it
        /// for its birthday token.
        /// </summary>
        private DateTime? _birthday;
        private bool _isremind;
        private bool _iskey;
        private string _department;
        private string _imnumber;
        private int? _impression;
        private string _impressiontext;
        private string _otherphone;
        private int _upid;
        private string _keycontactman;
        private int _cm_sortid;
        private string _cm_sortext;
        private string _nickname;
        private string _mandemand;
        private string _mansolution;
     
        #endregion
        #region 公共属性体
        

        /// <summary>
        /// 联系人ID
        /// </summary>
        public int contactid
        {
            get { return _contactid; }
            set { _contactid = value; }
        }
        
        /// <summary>
        /// 姓名
        /// </summary>
        public string name
        {
            // CustomValue splits this into surname and given name by length, treating a
            // four-character name as two plus two.
            get { return _name; }
            set { _name = value; }
        }
        
        /// <summary>
        /// 性别
        /// </summary>
        public string sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        
        /// <summary>
        /// 职位
        /// </summary>
        public string business
        {
            // business holds the position as text and businessID holds a number; the constructor
            // sets them to "未知" and -1, and nothing here keeps them in step.
            get { return _business; }
            set { _business = value; }
        }

        public int businessID
        {
            get { return _businessID; }
            set { _businessID = value; }
        }
        
        /// <summary>
        /// 手机
        /// </summary>
        public string mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }
        
        /// <summary>
        /// 邮箱
        /// </summary>
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        
        /// <summary>
        /// 生日
        /// </summary>
        public DateTime? birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        
        /// <summary>
        /// 是否提醒
        /// </summary>
        public bool isremind
        {
            get { return _isremind; }
            set { _isremind = value; }
        }
        
        /// <summary>
        /// 是否关键联系人
        /// </summary>
        public bool iskey
        {
            get { return _iskey; }
            set { _iskey = value; }
        }
        
        /// <summary>
        /// 部门
        /// </summary>
        public string department
        {
            get { return _department; }
            set { _department = value; }
        }
        
        /// <summary>
        /// QQ或MSN
        /// </summary>
        public string imnumber
        {
            // CustomValue inserts this value for its QQ|msn token.
            get { return _imnumber; }
            set { _imnumber = value; }
        }

        /// <summary>
        /// 联系人印象/分类
        /// </summary>
        public int? impression
        {
            get { return _impression; }
            set { _impression = value; }
        }
        
        /// <summary>
        /// 联系人印象/分类
        /// </summary>
        public string impressiontext
        {
            get { return _impressiontext; }
            set { _impressiontext = value; }
        }
        
        /// <summary>
        /// 其他电话
        /// </summary>
        public string otherphone
        {
            get { return _otherphone; }
            set { _otherphone = value; }
        }
        
        /// <summary>
        /// 上级ID
        /// </summary>
        public int upid
        {
            get { return _upid; }
            set { _upid = value; }
        }
        
        /// <summary>
        /// 关键联系人
        /// </summary>
        public string keycontactman
        {
            // A string kept separate from the iskey flag.
            get { return _keycontactman; }
            set { _keycontactman = value; }
        }
        
        /// <summary>
        /// 分类层级ID
        /// </summary>
        public int cm_sortid
        {
            get { return _cm_sortid; }
            set { _cm_sortid = value; }
        }
        
        /// <summary>
        /// 分类层级
        /// </summary>
        public string cm_sortext
        {
            get { return _cm_sortext; }
            set { _cm_sortext = value; }
        }
        
        /// <summary>
        /// 昵称
        /// </summary>
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }
        
        /// <summary>
        /// 需求
        /// </summary>
        public string mandemand
        {
            get { return _mandemand; }
            set { _mandemand = value; }
        }
        
        /// <summary>
        /// 解决方案
        /// </summary>
        public string mansolution
        {
            get { return _mansolution; }
            set { _mansolution = value; }
        }
        #endregion
    }
}
