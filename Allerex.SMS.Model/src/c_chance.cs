/*
 * Holds its values in private fields that each property passes straight through; chancedate and
 * stepid are nullable, while the other ids and setdate are not.
 */
using System;
namespace Allerex.SMS.Model
{
	/// <summary>
	/// c_chance:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class c_chance
	{
		public c_chance()
        {}
		#region Model
		/// <summary>
		/// With [Serializable], binary serialization copies these private fields by name, so
		/// renaming or retyping one changes the serialized form.
		/// </summary>
		private int _chanceid;
		private int _custid;
		private int _contactmanid;
		private string _name;
		private int _userid;
		private string _title;
		private DateTime? _chancedate;
		private string _provider;
		private string _contents;
		/// <summary>
		/// Being int?, stepid lets an unset step be told apart from step 0; stepText is stored
		/// separately and not derived from it.
		/// </summary>
		private int? _stepid;
		private string _stepText;
		/// <summary>
		/// setdate is a plain DateTime and reads DateTime.MinValue until set, unlike chancedate.
		/// </summary>
		private DateTime _setdate;
		private string _sorts;
		private string _myname;
		public int chanceid
		{
			set{ _chanceid=value;}
			get{return _chanceid;}
		}
		public int custid
		{
			set{ _custid=value;}
			get{return _custid;}
		}
		public int contactmanid
		{
			set{ _contactmanid=value;}
			get{return _contactmanid;}
		}
		public string name
		{
			set{ _name=value;}
			get{return _name;}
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
		public DateTime? chancedate
		{
			set{ _chancedate=value;}
			get{return _chancedate;}
		}
		public string provider
		{
			set{ _provider=value;}
			get{return _provider;}
		}
		public string contents
		{
			set{ _contents=value;}
			get{return _contents;}
		}
		public int? stepid
		{
			set{ _stepid=value;}
			get{return _stepid;}
		}
		public string stepText
		{
			set{ _stepText=value;}
			get{return _stepText;}
		}
		public DateTime setdate
		{
			set{ _setdate=value;}
			get{return _setdate;}
		}
		public string sorts
		{
			set{ _sorts=value;}
			get{return _sorts;}
		}
		public string myname
		{
			set{ _myname=value;}
			get{return _myname;}
		}
		#endregion Model

	}
}
