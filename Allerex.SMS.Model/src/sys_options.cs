/*
 * Holds one option entry for a table column: the table name and id, the column name and id, the
 * option text, a remark, an orderbyid sort value and an iswrite flag.
 */
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类sys_Options 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class sys_options
	{
		public sys_options()
		{}
		#region Model
		private int _optionid;
		private string _tablename;
		private int _tableid;
		private string _columnname;
		private int _columnid;
		private string _optiontext;
		private string _remark;
		/// <summary>
		/// orderbyid has no initializer, so options never given an order all read 0 and tie.
		/// </summary>
		private int _orderbyid;
		/// <summary>
		/// Unlike sys_custsort, iswrite here starts false.
		/// </summary>
		private bool _iswrite;
		public int optionID
		{
			set{ _optionid=value;}
			get{return _optionid;}
		}
		public string tablename
		{
			set{ _tablename=value;}
			get{return _tablename;}
		}
		public int tableid
		{
			set{ _tableid=value;}
			get{return _tableid;}
		}
		public string columnname
		{
			set{ _columnname=value;}
			get{return _columnname;}
		}
		public int columnid
		{
			set{ _columnid=value;}
			get{return _columnid;}
		}
		public string optionText
		{
			set{ _optiontext=value;}
			get{return _optiontext;}
		}
		public string remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public int orderbyid
		{
			set{ _orderbyid=value;}
			get{return _orderbyid;}
		}
		public bool iswrite
		{
			set{ _iswrite=value;}
			get{return _iswrite;}
		}
		#endregion Model

	}
}
