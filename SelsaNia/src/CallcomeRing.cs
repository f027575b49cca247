using System;

namespace SelsaNia
{
	/// <summary>
	/// 响铃事件实体类
	/// </summary>
	[Serializable]
	public class CallcomeRing
	{
		#region Model
		private int _CallerCh;
		private string _RecordID;
		private string _callerNo;
		private string _OrgCalledNo;
		private DateTime _BegTime;
		/// <summary>
		/// 主叫外线通道
		/// </summary>
		public int CallerCh
		{
			set{ _CallerCh=value;}
			get{return _CallerCh;}
		}
		/// <summary>
		/// 记录id
		/// </summary>
		public string RecordID
		{
			set{ _RecordID=value;}
			get{return _RecordID;}
		}
		/// <summary>
		/// 主叫号码
		/// </summary>
		public string callerNo
		{
			set{ _callerNo=value;}
			get{return _callerNo;}
		}
		/// <summary>
		/// 原被叫号码
		/// </summary>
		public string OrgCalledNo
		{
			set{ _OrgCalledNo=value;}
			get{return _OrgCalledNo;}
		}
		/// <summary>
		/// 振铃开始时间
		/// </summary>
		public DateTime BegTime
		{
			set{ _BegTime=value;}
			get{return _BegTime;}
		}
		#endregion Model

	}
}
