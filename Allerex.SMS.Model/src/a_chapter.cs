/*
 * Plain data holder for a chapter record, tied to a course through courseid, with a title, two
 * ordering numbers, contents, remarks, a date and a user id and name. coursename carries the
 * course's name next to courseid; nothing here keeps the two in step.
 */
using System;

namespace Allerex.SMS.Model
{
    public class a_chapter
    {
        /// <summary>
        /// The empty constructor leaves every field at its type default: ints 0, strings null and
        /// setdate DateTime.MinValue.
        /// </summary>
        public a_chapter()
        { }

        private int _chapterid;

        public int chapterid
        {
            get { return _chapterid; }
            set { _chapterid = value; }
        }
        private int _courseid;

        public int courseid
        {
            get { return _courseid; }
            set { _courseid = value; }
        }
        private string _title;

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// orderid and sortid are separate ints, both starting at 0; setting one does not change
        /// the other.
        /// </summary>
        private int _orderid;

        public int orderid
        {
            get { return _orderid; }
            set { _orderid = value; }
        }
        private string _contents;

        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        private string _remarks;

        public string remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        private int _sortid;

        public int sortid
        {
            get { return _sortid; }
            set { _sortid = value; }
        }
        /// <summary>
        /// Not nullable, so an unset date reads as DateTime.MinValue, not null.
        /// </summary>
        private DateTime _setdate;

        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        private int _userid;

        public int userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        private string _myname;

        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }

        /// <summary>
        /// Set independently of courseid; changing courseid leaves this name as it was.
        /// </summary>
        private string _coursename;

        public string coursename
        {
            get { return _coursename; }
            set { _coursename = value; }
        }

    }
}
