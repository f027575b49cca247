namespace Allerex.SMS.SysOperation.Enums
{
	/// <summary>
	/// 返回类型
	/// </summary>

	public class loadTypeEnum
	{
		/// <summary>
		/// 返回类型
		/// </summary>
		public enum loadtype
		{
			/// <summary>
			/// The order of the values gives their numbers: big is 0 and smaill is 1.
			/// </summary>
			big,
			smaill
		};
	}
}
