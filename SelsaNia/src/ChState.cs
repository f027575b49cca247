namespace SelsaNia
{
	/// <summary>
	/// 话路状态，数值与 ChStateChinese 相同，以便显示为中文
	/// </summary>
	public enum ChState
	{
		/// <summary>
		/// 空闲
		/// </summary>
		S_CALL_STANDBY = 0,
		/// <summary>
		/// 空闲
		/// </summary>
		Cs_Idle = 0,
		/// <summary>
		/// 摘机，可以外呼
		/// </summary>
		Cs_Ring_Out = 1,
		/// <summary>
		/// 振铃
		/// </summary>
		Cs_Ring_In = 2,
		/// <summary>
		/// 通话
		/// </summary>
		Cs_Confer = 3,
		/// <summary>
		/// 挂起
		/// </summary>
		Cs_Held = 7,
		/// <summary>
		/// 等待被叫摘机
		/// </summary>
		Cs_Pick_Wait = 9,
		/// <summary>
		/// 内部状态(语音导航)
		/// </summary>
		Cs_Ivr = 10,
		/// <summary>
		/// 座席等待挂机
		/// </summary>
		Cs_OnHold = 1000
	}

	/// <summary>
	/// 座席状态，数值与 ChStatus 相同
	/// </summary>
	public enum AgentStatus
	{
		拨号 = 23, 转接座席 = 25, 取消转接 = -25, 三方通话 = 26, 取消三方 = -26, 示忙 = 27, 空闲 = -27,
		监听 = 28, 取消监听 = -28, 强插 = 29, 取消强插 = -29, 接管电话 = 30, 强拆电话 = 31, 静音 = 32,
		取消静音 = -32, 通话保持 = 33, 取消保持 = -33, 签入 = 34, 签出 = 35, 挂机 = 36, 代接电话 = 37,
		通话 = 4
	}
}
