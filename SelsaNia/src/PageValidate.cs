using System.Text.RegularExpressions;

namespace SelsaNia
{
	/// <summary>
	/// 输入验证
	/// </summary>
	public static class PageValidate
	{
		/// <summary>
		/// 是否全为数字(半角或全角，全角数字随后由 TurnToEnglish.ToBj 转为半角)
		/// </summary>
		public static bool IsNumber(string inputData)
		{
			return inputData != null && Regex.IsMatch(inputData, "^[0-9０-９]+$");
		}
	}
}
