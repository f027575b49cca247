/*
 * Holds one department: its id, name, parent department id, layer, manager text and remark.
 */
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类u_department 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class u_department
	{
		public u_department()
		{}
		#region Model
		private int _departmentid;
		private string _departmentname;
		private int _parentid;
		/// <summary>
		/// layer is explicitly set to 0, which matches the int default. Nothing here derives it
		/// from parentid, so keeping layer and parentid consistent is up to callers.
		/// </summary>
		private int _layer = 0;
		private string _manager;
		private string _remark;
		public int departmentid
		{
			set{ _departmentid=value;}
			get{return _departmentid;}
		}
		public string departmentName
		{
			set{ _departmentname=value;}
			get{return _departmentname;}
		}
		public int parentid
		{
			set{ _parentid=value;}
			get{return _parentid;}
		}
		public int layer
		{
			set{ _layer=value;}
			get{return _layer;}
		}
		public string manager
		{
			set{ _manager=value;}
			get{return _manager;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
