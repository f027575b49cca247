/*
 * Plain data holder for a learning record, linked to a course and a chapter by id, with a title,
 * optional begin and end times, free-text experiences, a date and a user id and name. Two int
 * codes, kind and finished, each come with a text property; the setters store code and text
 * separately, so nothing here checks that a text matches its code.
 */
using System;

namespace Allerex.SMS.Model
{
    public class a_learn
    {
        public a_learn()
        { }


        private int _learnid;

        public int learnid
        {
            get { return _learnid; }
            set { _learnid = value; }
        }
        private int _courseid;

        public int courseid
        {
            get { return _courseid; }
            set { _courseid = value; }
        }
        private int _chapterid;

        public int chapterid
        {
            get { return _chapterid; }
            set { _chapterid = value; }
        }
        private string _title;

        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        /// <summary>
        /// Nullable, so a record with no begin time holds null rather than DateTime.MinValue as
        /// setdate would.
        /// </summary>
        private DateTime? _begintime;

        public DateTime? begintime
        {
            get { return _begintime; }
            set { _begintime = value; }
        }
        /// <summary>
        /// Also nullable and not compared with begintime, so an end before the begin is stored as
        /// given.
        /// </summary>
        private DateTime? _endtime;

        public DateTime? endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        private string _experiences;

        public string experiences
        {
            get { return _experiences; }
            set { _experiences = value; }
        }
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
        /// kind starts at 0; its text partner kindText starts as null.
        /// </summary>
        private int _kind;

        public int kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        private string _kindText;

        public string kindText
        {
            get { return _kindText; }
            set {
                _kindText = value;
            }
        }
        /// <summary>
        /// finished is an int, not a bool, so any number is stored as given.
        /// </summary>
        private int _finished;

        public int finished
        {
            get { return _finished; }
            set { _finished = value; }
        }
        private string _finishedText;

        public string finishedText
        {
            get { return _finishedText; }
            set {
                _finishedText = value;
            }
        }
    }
}
