using System;

namespace SelsaNia
{
	/// <summary>
	/// 呼出通话实体类
	/// </summary>
	[Serializable]
	public class CallOutTalk
	{
		#region Model
		/// <summary>
		/// Binary serialization stores these private fields by name. Renaming one stops previously
		/// saved objects from loading.
		/// </summary>
		private string _RecordID;
		private string _strCallerNum;
		private string _strCalledNum;
		private int _Direction;
		/// <summary>
		/// An unset DateTime holds DateTime.MinValue, not null, so test for that value instead.
		/// </summary>
		private DateTime _BegTime;
		private int _callerCh;
		private int _calledCh;
		/// <summary>
		/// Nothing here ties this to BegTime, so callers set the two separately.
		/// </summary>
		private DateTime _TalkStartTime;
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
		/// 呼叫方向
		/// </summary>
		public int Direction
		{
			set{ _Direction=value;}
			get{return _Direction;}
		}
		/// <summary>
		/// 通话开始时间
		/// </summary>
		public DateTime BegTime
		{
			set{ _BegTime=value;}
			get{return _BegTime;}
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
		/// 真实通话开始时间(内部用)
		/// </summary>
		public DateTime TalkStartTime
		{
			set{ _TalkStartTime=value;}
			get{return _TalkStartTime;}
		}
		#endregion Model

	}
}
