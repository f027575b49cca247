/*
 * Holds one training task record as a plain property bag in which each property reads and writes
 * its own private field with no checks. A task points to a training and a course by number, while
 * its chapters are referenced by a string ID kept next to their names.
 */
using System;

namespace Allerex.SMS.Model
{
    public class a_practice
    {
        /// <summary>
        /// Empty constructor: IDs start at 0, strings null, setdate at DateTime.MinValue and the
        /// two nullable times null.
        /// </summary>
        public a_practice()
        {

        }

        #region 私有变量


        private int _practiceid;
        private int _tranid;
        private int _courseid;
        /// <summary>
        /// Unlike tranid and courseid, the chapter ID is a string, and it sits beside a separate
        /// names string; nothing here keeps the two in step.
        /// </summary>
        private string _chapterid;
        private string _chapternames;
        private string _coursename;
        private string _title;
        private string _contents;
        /// <summary>
        /// kind and kindText are an ID-and-text pair that are set independently.
        /// </summary>
        private int _kind;
        private string _kindText;
        /// <summary>
        /// Nullable, so an unscheduled task reads null here, and nothing checks that the begin time
        /// comes before the end time.
        /// </summary>
        private DateTime? _begintime;
        private DateTime? _endtime;
        /// <summary>
        /// Participant IDs and names are both free strings that this class does not parse.
        /// </summary>
        private string _actionerid;
        private string _actioners;
        /// <summary>
        /// Not nullable, so a task never given a time reports DateTime.MinValue.
        /// </summary>
        private DateTime _setdate;
        private int _userid;
        private string _myname;
     
        #endregion

        #region 公共属性体
        

        /// <summary>
        /// 专项任务ID
        /// </summary>
        public int practiceid
        {
            get { return _practiceid; }
            set { _practiceid = value; }
        }
        
        /// <summary>
        /// 培训ID
        /// </summary>
        public int tranid
        {
            get { return _tranid; }
            set { _tranid = value; }
        }
        
        /// <summary>
        /// 课程ID
        /// </summary>
        public int courseid
        {
            get { return _courseid; }
            set { _courseid = value; }
        }
        
        /// <summary>
        /// 名称
        /// </summary>
        public string coursename
        {
            // The course name is stored here rather than looked up from courseid, so it can
            // disagree with that ID.
            get { return _coursename; }
            set { _coursename = value; }
        }
        
        /// <summary>
        /// 章节ID
        /// </summary>
        public string chapterid
        {
            get { return _chapterid; }
            set { _chapterid = value; }
        }
        
        /// <summary>
        /// 章节名称
        /// </summary>
        public string chapternames
        {
            get { return _chapternames; }
            set { _chapternames = value; }
        }
        
        /// <summary>
        /// 专项主题
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        
        /// <summary>
        /// 专项内容
        /// </summary>
        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        
        /// <summary>
        /// 专项类型
        /// </summary>
        public int kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        
        /// <summary>
        /// 专项类型
        /// </summary>
        public string kindText
        {
            get { return _kindText; }
            set { _kindText = value; }
        }
        
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? begintime
        {
            // Test HasValue before reading .Value.
            get { return _begintime; }
            set { _begintime = value; }
        }
        
        /// <summary>
        /// 完成时间
        /// </summary>
        public DateTime? endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        
        /// <summary>
        /// 参与人编号
        /// </summary>
        public string actionerid
        {
            get { return _actionerid; }
            set { _actionerid = value; }
        }
        
        /// <summary>
        /// 参与人
        /// </summary>
        public string actioners
        {
            get { return _actioners; }
            set { _actioners = value; }
        }
        
        /// <summary>
        /// 指派时间
        /// </summary>
        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        
        /// <summary>
        /// 用户ID
        /// </summary>
        public int userid
        {
            // An int, whereas the participant IDs are strings.
            get { return _userid; }
            set { _userid = value; }
        }
        
        /// <summary>
        /// 指派人
        /// </summary>
        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }
      

        #endregion
    }
}
