/*
 * Holds one area: its string code, its name, and a string cityId, with the three values stored
 * unchecked.
 */
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类sys_area 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class sys_area
	{
		public sys_area()
		{}
		#region Model
		private string _code;
		private string _name;
        private string _cityid;

		public string code
		{
			set{ _code=value;}
			get{return _code;}
		}
		public string name
		{
			set{ _name=value;}
			get{return _name;}
		}

        public string cityId
        {
            get { return _cityid; }
            set { _cityid = value; }
        }
		#endregion Model

	}
}
