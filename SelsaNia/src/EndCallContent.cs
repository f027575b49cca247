using System;

namespace SelsaNia
{
	/// <summary>
	/// 结束通话实体类
	/// </summary>
	[Serializable]
	public class EndCallContent
	{
		#region Model
		private string _RecordID;
		private DateTime _EndTime;
		private int _Duration;
		private int _IsAgent;
		private int _RingCount;
		private int _IsAcdIn;
		private string _AcdNo;
		private string _TransOutDN;
		private int _ForceOnhook;
		/// <summary>
		/// 记录id
		/// </summary>
		public string RecordID
		{
			set{ _RecordID=value;}
			get{return _RecordID;}
		}
		/// <summary>
		/// 通话结束时间
		/// </summary>
		public DateTime EndTime
		{
			set{ _EndTime=value;}
			get{return _EndTime;}
		}
		/// <summary>
		/// 通话时长(秒)
		/// </summary>
		public int Duration
		{
			set{ _Duration=value;}
			get{return _Duration;}
		}
		/// <summary>
		/// 是否座席接听
		/// </summary>
		public int IsAgent
		{
			set{ _IsAgent=value;}
			get{return _IsAgent;}
		}
		/// <summary>
		/// 振铃次数
		/// </summary>
		public int RingCount
		{
			set{ _RingCount=value;}
			get{return _RingCount;}
		}
		/// <summary>
		/// 是否经队列接入
		/// </summary>
		public int IsAcdIn
		{
			set{ _IsAcdIn=value;}
			get{return _IsAcdIn;}
		}
		/// <summary>
		/// 队列号
		/// </summary>
		public string AcdNo
		{
			set{ _AcdNo=value;}
			get{return _AcdNo;}
		}
		/// <summary>
		/// 转出号码
		/// </summary>
		public string TransOutDN
		{
			set{ _TransOutDN=value;}
			get{return _TransOutDN;}
		}
		/// <summary>
		/// 是否强制挂机
		/// </summary>
		public int ForceOnhook
		{
			set{ _ForceOnhook=value;}
			get{return _ForceOnhook;}
		}
		#endregion Model

	}
}
