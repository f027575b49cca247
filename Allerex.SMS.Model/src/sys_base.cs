/*
 * Holds the system's company profile together with registration data: contact details, region,
 * registration and machine codes, a service period, a user count, a version and a logo image.
 * Every property passes its value straight through to a private field. Some public property names
 * differ from their fields in case, such as companyName and useState.
 */
using System;

namespace Allerex.SMS.Model
{
    public class sys_base
    {
        /// <summary>
        /// Empty constructor, so strings and logo start null, ints start at 0 and the three times
        /// start at DateTime.MinValue.
        /// </summary>
        public sys_base()
        {

        }

        #region 私有变量


        /// <summary>
        /// The field is named _systmeid and exposed as systmeID; both names are used as they stand.
        /// </summary>
        private int _systmeid;
        private string _companyname;
        private string _website;
        private string _contactman;
        private string _business;
        private string _mobile;
        private string _phone;
        private string _fax;
        private string _email;
        private string _address;
        private string _province;
        private string _city;
        private string _industry;
        private string _operation;
        /// <summary>
        /// regcode and machinecode are plain strings that this class neither computes nor checks.
        /// </summary>
        private string _regcode;
        private string _machinecode;
        /// <summary>
        /// begintime, endtime and updatetime are not nullable, so an unset profile reports
        /// DateTime.MinValue for each; nothing here checks that endtime follows begintime.
        /// </summary>
        private DateTime _begintime;
        /// <summary>
        /// An int count that starts at 0; no limit is enforced here.
        /// </summary>
        private int _regusers;
        private DateTime _endtime;
        /// <summary>
        /// useState is free text and is not derived from the service dates.
        /// </summary>
        private string _usestate;
        private int _providerid;
        private string _version;
        private DateTime _updatetime;
        private string _remark;
        /// <summary>
        /// Raw image bytes, null until set.
        /// </summary>
        private byte[] _logo;
        private string _seriesno;
     
        #endregion

        #region 公共属性体
        

        /// <summary>
        /// 公司logo
        /// </summary>
        public byte[] logo
        {
            // Returns the stored array itself, not a copy, so changes to its bytes reach this
            // object.
            get { return _logo; }
            set { _logo = value; }
        }
        
        /// <summary>
        /// 公司基本信息ID
        /// </summary>
        public int systmeID
        {
            get { return _systmeid; }
            set { _systmeid = value; }
        }
        
        /// <summary>
        /// 公司名称
        /// </summary>
        public string companyName
        {
            // companyName maps to _companyname; only the case differs.
            get { return _companyname; }
            set { _companyname = value; }
        }
        
        /// <summary>
        /// 公司网站
        /// </summary>
        public string website
        {
            get { return _website; }
            set { _website = value; }
        }
        
        /// <summary>
        /// 联系人
        /// </summary>
        public string contactman
        {
            get { return _contactman; }
            set { _contactman = value; }
        }
        
        /// <summary>
        /// 职位
        /// </summary>
        public string business
        {
            get { return _business; }
            set { _business = value; }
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
        /// 固话
        /// </summary>
        public string phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        
        /// <summary>
        /// 传真
        /// </summary>
        public string fax
        {
            get { return _fax; }
            set { _fax = value; }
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
        /// 地址
        /// </summary>
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        
        /// <summary>
        /// 省市
        /// </summary>
        public string province
        {
            // province and city are separate strings, and neither is checked against the other.
            get { return _province; }
            set { _province = value; }
        }
        
        /// <summary>
        /// 市区
        /// </summary>
        public string city
        {
            get { return _city; }
            set { _city = value; }
        }
        
        /// <summary>
        /// 行业
        /// </summary>
        public string industry
        {
            get { return _industry; }
            set { _industry = value; }
        }
        
        /// <summary>
        /// 经营范围
        /// </summary>
        public string operation
        {
            get { return _operation; }
            set { _operation = value; }
        }
        
        /// <summary>
        /// 注册码
        /// </summary>
        public string regcode
        {
            get { return _regcode; }
            set { _regcode = value; }
        }
        
        /// <summary>
        /// 机器码
        /// </summary>
        public string machinecode
        {
            get { return _machinecode; }
            set { _machinecode = value; }
        }
        
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime begintime
        {
            // Read as stored; the class computes no remaining time from begintime and endtime.
            get { return _begintime; }
            set { _begintime = value; }
        }
        
        /// <summary>
        /// 可用人数
        /// </summary>
        public int regusers
        {
            get { return _regusers; }
            set { _regusers = value; }
        }
        
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        
        /// <summary>
        /// 服务状态
        /// </summary>
        public string useState
        {
            get { return _usestate; }
            set { _usestate = value; }
        }
        
        /// <summary>
        /// 供应商ID
        /// </summary>
        public int providerid
        {
            get { return _providerid; }
            set { _providerid = value; }
        }
        
        /// <summary>
        /// 版本号
        /// </summary>
        public string version
        {
            // The version is kept as a string and is not parsed.
            get { return _version; }
            set { _version = value; }
        }
        
        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime updatetime
        {
            // updatetime is stored as given and is not refreshed when other properties change.
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// Has no summary; a string, null until set, separate from regcode and machinecode.
        /// </summary>
        public string seriesno {
            get { return _seriesno; }
            set { _seriesno = value; }
        }
      

        #endregion
    }
}
