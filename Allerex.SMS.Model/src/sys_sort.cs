/*
 * Data holder whose properties each read and write one private field, plus type declared outside
 * the Model region.
 */
namespace Allerex.SMS.Model
{
	/// <summary>
	/// sys_sort:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class sys_sort
	{
		public sys_sort()
        {}
		#region Model
		private int _sortid;
		private string _name;
		private int _parentid;
		private int _layer;
        int _type;
		public int sortid
		{
			set{ _sortid=value;}
			get{return _sortid;}
		}
		public string name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// parentid and layer are stored as given; nothing checks that parentid differs from
		/// sortid, and layer is not derived from parentid.
		/// </summary>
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
		#endregion Model

        /// <summary>
        /// 类型
        /// 如1为代表区域
        /// </summary>
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

    }
}
