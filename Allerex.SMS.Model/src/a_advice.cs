/*
 * Holds one coaching record as a plain property bag with no behaviour of its own. Each public
 * property reads and writes one private field directly, with no validation or conversion, so
 * whatever a caller stores is returned unchanged. Style, sort and kind are each kept twice, as a
 * numeric ID and a separate display text, and nothing in the class keeps each pair in step.
 */
using System;

namespace Allerex.SMS.Model
{
    public class a_advice
    {
        /// <summary>
        /// The empty constructor leaves every field at its language default: ints and the decimal
        /// at 0, bools false, strings null, setdate at DateTime.MinValue and the two nullable times
        /// null.
        /// </summary>
        public a_advice()
        {

        }

        #region 私有变量


        private int _adviceid;
        private string _title;
        private string _contents;
        /// <summary>
        /// Start and end are nullable, so an unset time reads as null rather than
        /// DateTime.MinValue; nothing checks that the end comes after the start.
        /// </summary>
        private DateTime? _begintime;
        private DateTime? _endtime;
        /// <summary>
        /// The duration is stored on its own and is not computed from begintime and endtime.
        /// </summary>
        private decimal _advicehour;
        /// <summary>
        /// isreply and reply are independent: storing reply text does not set isreply, and a false
        /// flag does not clear the text.
        /// </summary>
        private bool _isreply;
        private string _reply;
        /// <summary>
        /// Participant IDs are one string kept beside the participants' names, not a number or a
        /// list, so any format inside it is up to the caller.
        /// </summary>
        private string _actionerid;
        private string _actioners;
        /// <summary>
        /// styleid and styleText form an ID-and-text pair, and each is set on its own.
        /// </summary>
        private int _styleid;
        private string _styleText;
        /// <summary>
        /// The same ID-plus-text pairing as style, here for the sort.
        /// </summary>
        private int _sortid;
        private string _sortText;
        private string _purpose;
        /// <summary>
        /// The coach's ID is a string, whereas userid is an int.
        /// </summary>
        private string _coacher;
        private string _coacherid;
        private bool _commonview;
        /// <summary>
        /// kind is the number and kindText the display string; both carry the same summary text.
        /// </summary>
        private int _kind;
        private string _kindText;
        private int _userid;
        private string _myname;
        /// <summary>
        /// Not nullable, so unlike begintime it is never empty: a record that was never given a
        /// date reports DateTime.MinValue.
        /// </summary>
        private DateTime _setdate;
        /// <summary>
        /// Ten spare string slots with no meaning fixed in this class; each stays null until
        /// assigned.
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
     
        #endregion

        #region 公共属性体
        

        /// <summary>
        /// 辅导记录ID
        /// </summary>
        public int adviceid
        {
            get { return _adviceid; }
            set { _adviceid = value; }
        }
        
        /// <summary>
        /// 主题
        /// </summary>
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        
        /// <summary>
        /// 主要内容
        /// </summary>
        public string contents
        {
            get { return _contents; }
            set { _contents = value; }
        }
        
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? begintime
        {
            // Callers must test HasValue before reading .Value, because an unset start is null.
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
        /// 辅导时长
        /// </summary>
        public decimal advicehour
        {
            get { return _advicehour; }
            set { _advicehour = value; }
        }
        
        /// <summary>
        /// 是否回复
        /// </summary>
        public bool isreply
        {
            get { return _isreply; }
            set { _isreply = value; }
        }
        
        /// <summary>
        /// 回复
        /// </summary>
        public string reply
        {
            get { return _reply; }
            set { _reply = value; }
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
        /// 辅导形式ID
        /// </summary>
        public int styleid
        {
            get { return _styleid; }
            set { _styleid = value; }
        }
        
        /// <summary>
        /// 辅导形式
        /// </summary>
        public string styleText
        {
            get { return _styleText; }
            set { _styleText = value; }
        }
        
        /// <summary>
        /// 辅导分类ID
        /// </summary>
        public int sortid
        {
            get { return _sortid; }
            set { _sortid = value; }
        }
        
        /// <summary>
        /// 辅导分类
        /// </summary>
        public string sortText
        {
            get { return _sortText; }
            set { _sortText = value; }
        }
        
        /// <summary>
        /// 辅导目的
        /// </summary>
        public string purpose
        {
            get { return _purpose; }
            set { _purpose = value; }
        }
        
        /// <summary>
        /// 辅导师
        /// </summary>
        public string coacher
        {
            get { return _coacher; }
            set { _coacher = value; }
        }
        
        /// <summary>
        /// 辅导师ID
        /// </summary>
        public string coacherid
        {
            get { return _coacherid; }
            set { _coacherid = value; }
        }
        
        /// <summary>
        /// 公开
        /// </summary>
        public bool commonview
        {
            // A plain flag that starts false; nothing here ties it to the coach or to the
            // participants.
            get { return _commonview; }
            set { _commonview = value; }
        }
        
        /// <summary>
        /// 类型
        /// </summary>
        public int kind
        {
            get { return _kind; }
            set { _kind = value; }
        }
        
        /// <summary>
        /// 类型
        /// </summary>
        public string kindText
        {
            get { return _kindText; }
            set { _kindText = value; }
        }
        
        /// <summary>
        /// 用户ID
        /// </summary>
        public int userid
        {
            // An int, while actionerid and coacherid are strings.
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
        
        /// <summary>
        /// 设置日期
        /// </summary>
        public DateTime setdate
        {
            get { return _setdate; }
            set { _setdate = value; }
        }
        
        /// <summary>
        /// 自定义1
        /// </summary>
        public string field1
        {
            get { return _field1; }
            set { _field1 = value; }
        }
        
        /// <summary>
        /// 自定义2
        /// </summary>
        public string field2
        {
            get { return _field2; }
            set { _field2 = value; }
        }
        
        /// <summary>
        /// 自定义3
        /// </summary>
        public string field3
        {
            get { return _field3; }
            set { _field3 = value; }
        }
        
        /// <summary>
        /// 自定义4
        /// </summary>
        public string field4
        {
            get { return _field4; }
            set { _field4 = value; }
        }
        
        /// <summary>
        /// 自定义5
        /// </summary>
        public string field5
        {
            get { return _field5; }
            set { _field5 = value; }
        }
        
        /// <summary>
        /// 自定义6
        /// </summary>
        public string field6
        {
            get { return _field6; }
            set { _field6 = value; }
        }
        
        /// <summary>
        /// 自定义7
        /// </summary>
        public string field7
        {
            get { return _field7; }
            set { _field7 = value; }
        }
        
        /// <summary>
        /// 自定义8
        /// </summary>
        public string field8
        {
            get { return _field8; }
            set { _field8 = value; }
        }
        
        /// <summary>
        /// 自定义9
        /// </summary>
        public string field9
        {
            get { return _field9; }
            set { _field9 = value; }
        }
        
        /// <summary>
        /// 自定义10
        /// </summary>
        public string field10
        {
            get { return _field10; }
            set { _field10 = value; }
        }
      

        #endregion
    }
}
