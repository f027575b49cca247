using System;

namespace SelsaNia
{
	/// <summary>
	/// 外线接入等待队列表
	/// </summary>
	[Serializable]
	public class InQueue
	{
		#region Model
		private string _RecordID;
		private int _callerCh;
		private int _calledCh;
		private string _strCallerNum;
		private string _strCalledNum;
		private int _QueLen;
		private int _QueNo;
		private DateTime _InQueueTime;
		private int _NavDuration;
		/// <summary>
		/// 记录id
		/// </summary>
		public string RecordID
		{
			set{ _RecordID=value;}
			get{return _RecordID;}
		}
		/// <summary>
		/// 主叫外线通道
		/// </summary>
		public int callerCh
		{
			set{ _callerCh=value;}
			get{return _callerCh;}
		}
		/// <summary>
		/// 被叫外线通道
		/// </summary>
		public int calledCh
		{
			set{ _calledCh=value;}
			get{return _calledCh;}
		}
		/// <summary>
		/// 主叫号码
		/// </summary>
		public string strCallerNum
		{
			set{ _strCallerNum=value;}
			get{return _strCallerNum;}
		}
		/// <summary>
		/// 被叫号码
		/// </summary>
		public string strCalledNum
		{
			set{ _strCalledNum=value;}
			get{return _strCalledNum;}
		}
		/// <summary>
		/// 队列长度
		/// </summary>
		public int QueLen
		{
			set{ _QueLen=value;}
			get{return _QueLen;}
		}
		/// <summary>
		/// 队列号
		/// </summary>
		public int QueNo
		{
			set{ _QueNo=value;}
			get{return _QueNo;}
		}
		/// <summary>
		/// 入队时间
		/// </summary>
		public DateTime InQueueTime
		{
			set{ _InQueueTime=value;}
			get{return _InQueueTime;}
		}
		/// <summary>
		/// 导航时长(秒)
		/// </summary>
		public int NavDuration
		{
			set{ _NavDuration=value;}
			get{return _NavDuration;}
		}
		#endregion Model

	}
}
