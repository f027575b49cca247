/*
 * Holds one province as a string code and a name, with plain get/set properties and no other
 * behaviour.
 */
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类sys_province 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class sys_province
	{
		public sys_province()
		{}
		#region Model
		private string _code;
		private string _name;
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
		#endregion Model

	}
}
