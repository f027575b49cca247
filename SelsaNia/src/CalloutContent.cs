using System;

namespace SelsaNia
{
	/// <summary>
	/// 通话内容(主叫)实体类
	/// </summary>
	[Serializable]
	public class CalloutContent
	{
		#region Model
		private string _RecordID;
		private string _RecFile;
		private string _strCallerNum;
		private string _strCalledNum;
		private int _callerCh;
		private int _calledCh;
		private int _Direction;
		private DateTime _BegTime;
		private int _AgentID;
		private string _OrgCalledNo;
		/// <summary>
		/// 记录id
		/// </summary>
		public string RecordID
		{
			set{ _RecordID=value;}
			get{return _RecordID;}
		}
		/// <summary>
		/// 录音文件
		/// </summary>
		public string RecFile
		{
			set{ _RecFile=value;}
			get{return _RecFile;}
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
		/// 座席工号
		/// </summary>
		public int AgentID
		{
			set{ _AgentID=value;}
			get{return _AgentID;}
		}
		/// <summary>
		/// 原被叫号码
		/// </summary>
		public string OrgCalledNo
		{
			set{ _OrgCalledNo=value;}
			get{return _OrgCalledNo;}
		}
		#endregion Model

	}
}
