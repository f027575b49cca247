/*
 * Holds one resource record as get/set properties over private fields, with no logic beyond
 * storing what callers assign. The sort code and its sortText string are kept in separate fields,
 * so setting one never updates the other, and share is a bool that defaults to false.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// o_resource:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class o_resource
    {
        /// <summary>
        /// Empty constructor; resid, userid and sort read 0, strings read null and setdate reads
        /// DateTime.MinValue until assigned.
        /// </summary>
        public o_resource()
        { }
        #region Model
        private int _resid;
        private int _userid;
        private string _name;
        private string _website;
        private int _sort;
        private string _sortText;
        private string _industry;
        private string _myname;
        private bool _share;
        private DateTime _setdate;
        private string _remark;

        public int resid
        {
            set { _resid = value; }
            get { return _resid; }
        }
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string name
        {
            set { _name = value; }
            get { return _name; }
        }
        /// <summary>
        /// website is stored as raw text; the class does not check its format.
        /// </summary>
        public string website
        {
            set { _website = value; }
            get { return _website; }
        }
        public int sort
        {
            set { _sort = value; }
            get { return _sort; }
        }
        public string sortText
        {
            set { _sortText = value; }
            get { return _sortText; }
        }
        public string industry
        {
            set { _industry = value; }
            get { return _industry; }
        }
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
        /// <summary>
        /// share is a plain bool, so false and never-assigned look the same.
        /// </summary>
        public bool share
        {
            set { _share = value; }
            get { return _share; }
        }
        public DateTime setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion Model

    }
}
