/*
 * Two enums give names to channel state codes and to channel control actions, and a delegate
 * carries a text message to a handler; none of the three refer to each other.
 */
namespace TelvoTor
{
    /// <summary>
    /// 用于频道的状态
    /// </summary>
    public enum ChStateChinese
    {
        空闲 = 0,
        摘机,
        振铃,
        通话,
        /// <summary>
        /// This value breaks the numbering, so the next member is reset to 4 explicitly; 空闲 through
        /// 通话 are 0 to 3.
        /// </summary>
        座席等待挂机 = 1000,
        /// <summary>
        /// The following members count up from 4, so 呼出锁定 is 12 and 13 to 18 are unused.
        /// </summary>
        等待拨号音 = 4,
        拨号,
        等待拨号结果,
        挂起,
        断线,
        等待被叫摘机,
        内部状态,
        通道不可用,
        呼出锁定,
        对端闭塞=19,
        本端闭塞,
        等待接收被叫号码 = 30,
        等待前向停发,
        等待接收CALLERID号码,
        等待接收KD信号,
        等待KD信号停发,
        发送示闲信令,
        等待对端示闲,
        冗余号码拦截,
        等待停发A3p信号,
        等待后向占用证实信令 = 40,
        发送被叫号码,
        等待应用程序追加电话号码,
        发送主叫号码,
        等待接收KB信号,
        检测A3p信号,
        状态转移过程中 = 50,
        传真呼叫建立,
        传真报文前处理,
        传真发送中向接收方发送DCS信号,
        传真报文传输前传输训练,
        传真报文传输中,
        传真报文后处理,
        传真报文传输下一页,
        传真发送中报文传输结束,
        传真呼叫释放,
        复位MODEM,
        初始化MODEM,
        传真接收中接收发方的DCS信号,
        传真接收中向发方发送训练失败信号FTT,
        传真接收中向发方发送可接受的证实信号CFR,
        等待电路群复原 = 70,
        等待后续地址消息,
        等待GSM消息,
        等待主叫拆线信号,
        等待接收入局字冠,
        七号信令等待拨号结果,
        等待释放监护信号,
        等待设置主叫,
        等待网络响应 = 81,
        请追加号码,
        检测到呼入,
        正在接收号码,
        准备进入通话,
        等待对方发提醒信号,
        呼出时为刚发起呼叫,
        等待释放完成,
        磁石模块正在发送振铃 = 100,
        复原 = 110,
        等待后向证实,
        等待KB,
        等待后继号码 = 120,
        等待释放完成消息,
        电路复原,
        本地闭塞,
        远端闭塞,
        等待呼出结果,
        等待主叫号码,
        被监控话路处于非空闲状态 = 128,
        通话后收到暂停
    };

    /// <summary>
    /// 设置话路状态
    /// </summary>
    public enum ChStatus
    {
        /// <summary>
        /// Most actions have a cancelling counterpart with the negated value, for example 三方通话 26
        /// and 取消三方 -26; 空闲 is the negation of 示忙.
        /// </summary>
        拨号 = 23, 转接座席 = 25, 取消转接 = -25, 三方通话 = 26, 取消三方 = -26, 示忙 = 27, 空闲 = -27,
        监听 = 28, 取消监听 = -28, 强插 = 29, 取消强插 = -29, 接管电话 = 30, 强拆电话 = 31, 静音 = 32,
        取消静音 = -32, 通话保持 = 33, 取消保持 = -33,签入 = 34, 签出 = 35, 挂机 = 36, 代接电话 = 37,
        /// <summary>
        /// 摘机 shares value 37 with 代接电话, so a switch cannot tell them apart and the name returned
        /// for 37 is not fixed.
        /// </summary>
        通话 = 4, 摘机 = ChStatus.代接电话
    }



    /// <summary>
    /// Handlers receive one string.
    /// </summary>
    public delegate void HaveMsgs(string msg);
}
