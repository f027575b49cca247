/*
 * Holds one record of needs data in the Allerex.SMS.Model.f namespace as get/set properties over
 * private fields, with no logic or validation. Identifiers and important are plain ints that read
 * 0 until assigned, and setdate reads DateTime.MinValue until assigned. Only backtime is nullable,
 * so it alone can stay empty.
 */
using System;

namespace Allerex.SMS.Model.f
{
    /// <summary>
    /// f_custneeds:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class f_custneeds
    {
        /// <summary>
        /// Empty constructor; fields keep their language defaults.
        /// </summary>
        public f_custneeds()
        { }
        #region Model
        private int _needid;
        private int _projectid;
        private int _userid;
        private string _myname;
        private DateTime _setdate;
        private string _title;
        private string _needs;
        private int _custid;
        private string _needer;
        /// <summary>
        /// important is stored as a bare int with no allowed range defined here, so any int,
        /// including a negative one, is accepted.
        /// </summary>
        private int _important;
        private string _solutions;
        private string _backcontent;
        /// <summary>
        /// Nullable, so backtime stays null until assigned, while backcontent beside it starts as a
        /// null string. The class does not require the two to be set together.
        /// </summary>
        private DateTime? _backtime;

        public int needid
        {
            set { _needid = value; }
            get { return _needid; }
        }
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
        public DateTime setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        public string title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string needs
        {
            set { _needs = value; }
            get { return _needs; }
        }
        public int custid
        {
            set { _custid = value; }
            get { return _custid; }
        }
        public string needer
        {
            set { _needer = value; }
            get { return _needer; }
        }
        public int important
        {
            set { _important = value; }
            get { return _important; }
        }
        public string solutions
        {
            set { _solutions = value; }
            get { return _solutions; }
        }
        public string backcontent
        {
            set { _backcontent = value; }
            get { return _backcontent; }
        }
        public DateTime? backtime
        {
            set { _backtime = value; }
            get { return _backtime; }
        }
        #endregion Model

    }
}
