/*
 * Holds one reminder for a user: its text, an important value with its own display text, the time
 * to remind, a bool state with its own display text, the creation time, and an objectid/objectype
 * pair plus a user name.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类o_remind 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class o_remind
	{
		public o_remind()
		{}
		#region Model
		private int _remindid;
		private int _userid;
		private string _contents;
		/// <summary>
		/// important and importantText are stored separately and nothing keeps them in step. The
		/// same holds for state and stateText, so updating one member of a pair leaves the other
		/// unchanged.
		/// </summary>
		private int _important;
		private string _importantText;
		private DateTime _remindtime;
		private bool _state;
		private string _stateText;
		private DateTime _setdate;
		private int _objectid;
		private int _objectype;
		private string _myname;
		public int remindid
		{
			set{ _remindid=value;}
			get{return _remindid;}
		}
		public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string contents
		{
			set{ _contents=value;}
			get{return _contents;}
		}
		public int important
		{
			set{ _important=value;}
			get{return _important;}
		}
		public string importantText
		{
			set{ _importantText=value;}
			get{return _importantText;}
		}
		public DateTime remindtime
		{
			set{ _remindtime=value;}
			get{return _remindtime;}
		}
		public bool state
		{
			set{ _state=value;}
			get{return _state;}
		}
		public string stateText
		{
			set{ _stateText=value;}
			get{return _stateText;}
		}
		public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		public int objectid
		{
			set{ _objectid=value;}
			get{return _objectid;}
		}
		public int objectype
		{
			set{ _objectype=value;}
			get{return _objectype;}
		}

        public string myname
        {
            get { return _myname; }
            set { _myname = value; }
        }
		#endregion Model

	}
}
