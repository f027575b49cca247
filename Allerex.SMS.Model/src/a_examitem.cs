/*
 * Holds one answer option for an exam question: its own id, the examid of the question it belongs
 * to, and the option text, with no behaviour beyond get and set.
 */
namespace Allerex.SMS.Model
{
	/// <summary>
	/// 实体类a_examitem 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class a_examitem
	{
		public a_examitem()
		{}
		#region Model
		private int _eitemid;
		private int _examid;
		private string _itemtitle;
		public int eitemid
		{
			set{ _eitemid=value;}
			get{return _eitemid;}
		}
		/// <summary>
		/// 问题Id
		/// </summary>
		public int examid
		{
			set{ _examid=value;}
			get{return _examid;}
		}
		/// <summary>
		/// 选项
		/// </summary>
		public string itemtitle
		{
			set{ _itemtitle=value;}
			get{return _itemtitle;}
		}
		#endregion Model

    }
}
