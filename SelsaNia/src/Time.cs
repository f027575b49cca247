/*
 * ++ returns a new Time one second later and leaves the old one unchanged. The getters split the
 * count, so 3725 seconds gives 1, 2 and 5.
 */
namespace SelsaNia
{
	/// <summary>
	/// 通话计时，每次 ++ 加一秒
	/// </summary>
	public class Time
	{
		private int _seconds;

		public static Time operator ++(Time t)
		{
			Time next = new Time();
			next._seconds = t._seconds + 1;
			return next;
		}

		public int GetHours()
		{
			return _seconds / 3600;
		}

		public int GetMinutes()
		{
			return _seconds / 60 % 60;
		}

		public int GetSeconds()
		{
			return _seconds % 60;
		}
	}
}
