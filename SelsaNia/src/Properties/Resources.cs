/*
 * Every property calls Blank, so each read returns a new bitmap that the caller owns and should
 * dispose.
 */
using System.Drawing;

namespace SelsaNia.Properties
{
	/// <summary>
	/// 座席控件的图片。提交中没有这些图片，每个都是空白的占位图。
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// new Bitmap(16, 16) uses 32bpp ARGB with all pixels zero, which makes it fully
		/// transparent.
		/// </summary>
		private static Bitmap Blank()
		{
			return new Bitmap(16, 16);
		}

		internal static Bitmap black { get { return Blank(); } }
		internal static Bitmap Bigdefault { get { return Blank(); } }
		internal static Bitmap green { get { return Blank(); } }
		internal static Bitmap red { get { return Blank(); } }
		internal static Bitmap yellow { get { return Blank(); } }
		internal static Bitmap _default { get { return Blank(); } }
		internal static Bitmap Idle { get { return Blank(); } }
		internal static Bitmap pause { get { return Blank(); } }
		internal static Bitmap work { get { return Blank(); } }
	}
}
