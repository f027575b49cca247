/*
 * Plain data holder whose properties each read and write one private field, plus objectType
 * declared outside the Model region.
 */
namespace Allerex.SMS.Model
{
	/// <summary>
	/// c_offenword:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class c_offenword
	{
		public c_offenword()
        {}
		#region Model
		private int _offenid;
		private int _userid;
		private string _title;
		private string _contents;
		/// <summary>
		/// ishare is a bool with no initializer, so a new instance holds false until set.
		/// </summary>
		private bool _ishare;
		/// <summary>
		/// sortid and sortText are stored separately; the class does not look up one from the
		/// other.
		/// </summary>
		private int _sortid;
		private string _sortText;
		public int offenid
		{
			set{ _offenid=value;}
			get{return _offenid;}
		}
		public int userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string title
		{
			set{ _title=value;}
			get{return _title;}
		}
		public string contents
		{
			set{ _contents=value;}
			get{return _contents;}
		}
		public bool ishare
		{
			set{ _ishare=value;}
			get{return _ishare;}
		}
		public int sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}
		public string sortText
		{
			set{ _sortText=value;}
			get{return _sortText;}
		}
		#endregion Model

        /// <summary>
        /// _objectType has no access modifier, so it is private.
        /// </summary>
        int _objectType;
        /// <summary>
        /// 对象类型(默认值0为生成的沟通记录,其它值请查看sys_optionStyle级联表的optionID类型对照表)
        /// </summary>
        public int objectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }
	}
}
