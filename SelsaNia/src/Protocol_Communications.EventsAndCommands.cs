/*
 * Connects a seat to a message server, turns the server's pipe-delimited text messages into typed
 * events, and builds the outgoing "C|code|channel|…" command strings. StartListen, or ConnectMsg,
 * which sets ch and URL first, parses URL into an address and port, creates the helper in
 * _PROTOCOL and subscribes _PROTOCOL_HaveMsg. That handler passes each message to Proc_Msg, which
 * drops messages starting with 'C' and runs GetMsg asynchronously for the rest, so events fire off
 * the receiving thread. GetMsg ignores every known code except LOGIN until a successful LOGIN
 * reply sets isLogin. Replies to commands are matched against the ch property.
 */
using System;
using System.Net;
using Allerex.Common.Message;
using System.Text;
using TelvoTor;

namespace SelsaNia
{
    public partial class Protocol_Communications : System.ComponentModel.Component
    {
        #region 事件处理函数

        //通话内容(答叫)委托
        public delegate void CallinContentEventHander(object sender, CallinContent e);
        /// <summary>
        /// Raised for code 100 once fields 1 to 10 are read; fields 8 and 10 fall back to the
        /// current time when empty.
        /// </summary>
        public event CallinContentEventHander CallinContentEvent;
 
        //主叫入队列事件委托
        public delegate void InQueueEventHander(object sender, InQueue e);
        /// <summary>
        /// Raised for code 101 with queue length, queue number and the navigation duration computed
        /// in GetMsg.
        /// </summary>
        public event InQueueEventHander InQueueEvent;
              
        //主叫出队列委托
        public delegate void OutQueueEventHander(object sender, OutQueue e);
        /// <summary>
        /// Raised for code 102; it is skipped when field 8 is not an integer, because int.Parse
        /// throws and GetMsg swallows the exception.
        /// </summary>
        public event OutQueueEventHander OutQueueEvent;

        //通话内容(主叫)委托
        public delegate void CallOutContentEventHander(object sender, CalloutContent e);
        /// <summary>
        /// Raised for code 103, the outgoing-call counterpart of CallinContentEvent, with the
        /// original called number from field 10.
        /// </summary>
        public event CallOutContentEventHander CallOutContentEvent;

        //外呼
        public delegate void CallOutTalkEventHander(object sender, CallOutTalk e);
        /// <summary>
        /// Raised for code 125; its caller and called channels are read from fields 5 and 4 in that
        /// order.
        /// </summary>
        public event CallOutTalkEventHander CallOutTalkEvent;

        //结束通话内容委托:
        public delegate void EndCallContentEventHander(object sender, EndCallContent e);
        /// <summary>
        /// Raised for code 104, which is one of the codes that write no MsgInfoEvent line.
        /// </summary>
        public event EndCallContentEventHander EndCallContentEvent;

        //呼叫到达委托
        public delegate void CallcomeInEventHander(object sender, CallcomeIn e);
        /// <summary>
        /// Raised for code 105 with the raw channel type, agent ID and extra parameter strings from
        /// fields 2, 3 and 8.
        /// </summary>
        public event CallcomeInEventHander CallcomeInEvent;

        //挂机状态委托
        public delegate void OnHookStateChangedHander(object sender, OnHookStateChanged e);
        /// <summary>
        /// Raised for code 106 after the ChState property has already been updated to the same
        /// value.
        /// </summary>
        public event OnHookStateChangedHander OnHookStateChangedEvent;

        //座席状态委托
        public delegate void OnAgentStatusChangedHander(object sender, OnAgentStatusChanged e);
        /// <summary>
        /// Raised for code 107 after the AgentStatus property has already been updated.
        /// </summary>
        public event OnAgentStatusChangedHander OnAgentStatusChangedEvent;

        //错误信息委托
        public delegate void OnErrorMsgEventHander(string msg);
        /// <summary>
        /// Raised only by StartListen, carrying either the helper's info text or an exception
        /// message.
        /// </summary>
        public event OnErrorMsgEventHander OnErrorMsgEvent;


        //强插委托
        public delegate void OnBreakinEventHander(int result, int flag, string error);
        /// <summary>
        /// Raised for code 108 only when field 1 equals ch; result is field 2 (-1 is logged as
        /// failure), flag is field 3 and error is field 4.
        /// </summary>
        public event OnBreakinEventHander OnBreakinEvent;

        //转接座席回调委托
        public delegate void OnTranSeatEventHander(int result, int flag,string error);
        /// <summary>
        /// Raised for code 109 with the same argument layout as OnBreakinEvent, again only for a
        /// reply whose channel equals ch.
        /// </summary>
        public event OnTranSeatEventHander OnTranSeatEvent;

        //三方通话回调委托
        public delegate void OnThreeTalkEventHander(int result, int flag, string error);
        /// <summary>
        /// Raised for code 110 under the same channel rule and argument layout.
        /// </summary>
        public event OnThreeTalkEventHander OnThreeTalkEvent;

        ///间忙回调委托
        public delegate void OnSetDisturbEventHander(int result, int flag, string error);
        /// <summary>
        /// Raised for code 111; flag 0 is logged as 示闲 and any other flag as 示忙.
        /// </summary>
        public event OnSetDisturbEventHander OnSetDisturbEvent;

        //监听回调委托
        public delegate void OnListenEventHander(int result, int flag, string error);
        /// <summary>
        /// Raised for code 112 under the same channel rule and argument layout.
        /// </summary>
        public event OnListenEventHander OnListenEvent;

        //接管回调委托
        public delegate void OnTakeoverEventHander(int result, string error);
        /// <summary>
        /// Raised for code 113 when the channel matches; there is no flag, and the error text comes
        /// from field 3.
        /// </summary>
        public event OnTakeoverEventHander OnTakeoverEvent;

        //强拆回调委托
        public delegate void OnRemoveEventHander(int result, string error);
        /// <summary>
        /// Raised for code 114 with result and error only, under the same channel rule.
        /// </summary>
        public event OnRemoveEventHander OnRemoveEvent;

        //静音回调委托
        public delegate void OnSetMuteEventHander(int result, int flag, string error);
        /// <summary>
        /// Raised for code 115 with result, flag and error under the channel rule.
        /// </summary>
        public event OnSetMuteEventHander OnSetMuteEvent;

        //保持通话回调委托
        public delegate void OnSetHoldEventHander(int result, int flag, string error);
        /// <summary>
        /// Raised for code 116 with result, flag and error under the channel rule.
        /// </summary>
        public event OnSetHoldEventHander OnSetHoldEvent;

        //坐席签入回调委托
        public delegate void OnLogInEventHander(int result, string error);
        /// <summary>
        /// Raised for code 117 when the channel matches, before isLogin is updated from the same
        /// reply.
        /// </summary>
        public event OnLogInEventHander OnLogInEvent;

        //坐席挂机回调委托
        public delegate void OnSeatHangonEventHander(int result, int flag, string error);
        /// <summary>
        /// Raised for code 118 only for a matching channel; no log line is written for this code.
        /// </summary>
        public event OnSeatHangonEventHander OnSeatHangonEvent;

        //坐席代接回调委托
        public delegate void OnSeatPickupEventHander(int result, string error);
        /// <summary>
        /// Raised for code 119 with result and error under the channel rule.
        /// </summary>
        public event OnSeatPickupEventHander OnSeatPickupEvent;

        //获取CT资源委托
        public delegate void GetCTInfoEventHander(int nCh, int sCh, int fCh, int vCh);
        /// <summary>
        /// Raised for code 121 with the integers from fields 1 to 4; any unparsable field is passed
        /// as 0.
        /// </summary>
        public event GetCTInfoEventHander GetCTInfoEvent;

        //外线状态事件
        public delegate void OLineStateChangedEventHander(object sender, int ch, ChState ChState, string chstatus);
        /// <summary>
        /// Raised for code 120; the ChState argument is field 2 cast directly, and chstatus is the
        /// raw field 3.
        /// </summary>
        public event OLineStateChangedEventHander OLineStateChangedEvent;

        //获取队列资源委托
        public delegate void GetACDInfoEventHander(string acdinfo);
        /// <summary>
        /// Raised for code 122 with field 1 passed through unparsed.
        /// </summary>
        public event GetACDInfoEventHander GetACDInfoEvent;
       
        //接收响铃事件委托
        public delegate void LineRingEventHander(object sender, CallcomeRing e);
        /// <summary>
        /// Raised for code 123 with the ringing call's channel, record, numbers and begin time.
        /// </summary>
        public event LineRingEventHander LineRingEvent;

        //消息服务器参数接收事件委托
        public delegate void MsgInfoEventHander(string msg);
        /// <summary>
        /// Timestamped "time:text" log line raised by StartListen and after most GetMsg cases;
        /// codes 104, 118, 128, 129 and 130 never raise it, and code 108 raises it only for a
        /// matching channel.
        /// </summary>
        public event MsgInfoEventHander MsgInfoEvent;

        //签出委托
        public delegate void SeatLogOutEventHander(int result, string error);
        /// <summary>
        /// Raised for code 124 when the channel matches; isLogin is handled before this event
        /// fires.
        /// </summary>
        public event SeatLogOutEventHander SeatLogOutEvent;

        //消息服务断开事件委托
        public delegate void MessageDisconnectEventHander(string msg);
        /// <summary>
        /// Raised by StartListen on a failed connect or an exception, but not on the early returns
        /// for a malformed URL.
        /// </summary>
        public event MessageDisconnectEventHander MsgDisconnectEvent;
        
        //消息服务连接事件委托
        public delegate void MessageConnectEventHander();
        /// <summary>
        /// Raised by StartListen after the success log line, just before it returns 0.
        /// </summary>
        public event MessageConnectEventHander MsgConnectEvent;
        
        //CTI中继断开事件委托
        public delegate void CITDisconnectEventHander(string msg);
        /// <summary>
        /// Raised for code 126 with a fixed text; no fields of the message are read.
        /// </summary>
        public event CITDisconnectEventHander CTIDisconnectEvent;

        //CTI消息处理事件委托
        public delegate void CTIMessageEventHander(int flag, string msg);
        /// <summary>
        /// Raised for code 127 with an integer flag from field 1 and the text from field 2.
        /// </summary>
        public event CTIMessageEventHander CTIMessageEvent;
        //消息接收事件事件委托
        public delegate void ReceivedMessageEventHander(string workno, string msg);
        /// <summary>
        /// Raised for code 128 with the work number from field 1 and the text from field 2.
        /// </summary>
        public event ReceivedMessageEventHander ReceivedMessageEvent;

        //获取CTI状态委托
        public delegate void GetCTILineInfoEventHander(string lineInfo);
        /// <summary>
        /// Raised for code 129 with field 1 passed unparsed; no log line is written.
        /// </summary>
        public event GetCTILineInfoEventHander GetCTILineInfoEvent;

        //获取座席状态委托
        public delegate void GetSeatLineInfoEventHander(string lineInfo);
        /// <summary>
        /// Raised for code 130 with field 1 passed unparsed; no log line is written.
        /// </summary>
        public event GetSeatLineInfoEventHander GetSeatLineInfoEvent;
        #endregion

        #region receiveEvent Hander
        /// <summary>
        /// 启动监听通讯命令，在主动向通讯服务器签入时调用
        /// </summary>
        /// <param name="userID">通讯工号</param>
        /// <returns></returns>
        public int StartListen(string userID)
        {
            // Stored before URL is parsed, so userID reflects the latest attempt even when the URL
            // is rejected.
            _userID = userID;
            StringBuilder sb = new StringBuilder();
            try
            {
                // URL is a space-separated list of key:value pairs; for example "ip:… port:9000"
                // gives port 9000. A null URL throws here and ends in the catch, which returns -1.
                string[] array1 = URL.Split(new char[] { ' ' });

                // These defaults apply when a key is absent: IPAddress.Any and port 0 are passed
                // to the helper unchanged.
                IPAddress destIP=IPAddress.Any;
                int port=0;
                if (array1.Length > 0)
                {
                    foreach (string array2 in array1)
                    {
                        string[] values = array2.Split(new char[] { ':' });
                        // Each token needs exactly one ':'. An empty token from a double space or
                        // an empty URL fails here, as does a value that itself contains ':'. These
                        // early returns raise no event.
                        if (values.Length != 2)
                            return -1;
                        // Keys other than ip and port are accepted and ignored; a repeated key
                        // keeps the value from its last occurrence.
                        switch (values[0])
                        {
                            case "ip":
                                if (!IPAddress.TryParse(values[1], out destIP))
                                    return -1;
                                break;
                            case "port":
                                if (!int.TryParse(values[1], out port))
                                    return -1;
                                // The bounds are inclusive, so port:0 passes and port:70000
                                // returns -1.
                                if (port < 0 || port > 65535)
                                    return -1;
                                break;
                        }
                    }
                }

                // This overwrites _PROTOCOL, so SendMsg and ShutDown act on the helper created by
                // the most recent call.
                _PROTOCOL = new MessagelHelper(destIP, port, _userID);
                // This subscription routes every incoming message into Proc_Msg and GetMsg;
                // without it, none of the GetMsg events would ever fire.
                _PROTOCOL.HaveMsg += new Allerex.Common.Message.HaveMsgs(_PROTOCOL_HaveMsg);
                // No separate connect call is made: the helper's connect flag, read right after
                // construction, decides between returning 0 and -1.
                if (_PROTOCOL.connect)
                {
                    if (MsgInfoEvent!=null && MsgInfoEvent!=null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "成功签入消息服务器").ToString());
                    if (MsgConnectEvent != null)
                    {
                        MsgConnectEvent();
                    }
                    // 0 means connected, and every failure path below returns -1.
                    return 0;
                }
                else
                {
                    // A failure is reported three ways: the helper's info text as an error, a
                    // fixed disconnect text, and a timestamped log line.
                    if (OnErrorMsgEvent != null) OnErrorMsgEvent(_PROTOCOL.info);
                    if (MsgDisconnectEvent != null) MsgDisconnectEvent("签入消息服务器失败");
                    if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, _PROTOCOL.info).ToString());
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // This catch handles exceptions from parsing, from construction and from
                // subscribers' handlers. A handler throwing after a successful connect therefore
                // still produces the failure notifications and -1.
                if (OnErrorMsgEvent != null) OnErrorMsgEvent(ex.Message);
                if (MsgDisconnectEvent != null) MsgDisconnectEvent("签入消息服务器失败");
                if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, ex.Message).ToString());
                return -1;
            }
        }
        #endregion

        /// <summary>
        /// Subscribed in StartListen; it only forwards the text to Proc_Msg.
        /// </summary>
        private void _PROTOCOL_HaveMsg(string msg)
        {
            Proc_Msg(msg);
        }

        /// <summary>
        /// 发送消息委托
        /// </summary>
        /// <param name="msg"></param>
        private delegate void SendMsgHander(string msg);
        private void Proc_Msg(string msg)
        {
            // Messages starting with 'C' share the prefix of the commands this class sends, and
            // they are dropped without being parsed.
            if (msg.ToString()[0] != 'C')  //回调消息为C开头
            {
                // GetMsg is started with the delegate's BeginInvoke on a thread-pool thread and
                // its result is never collected. This method returns at once, separate messages
                // can be handled concurrently, and subscribers must marshal to a UI thread
                // themselves.
                HaveMsgs p_Get = new HaveMsgs(GetMsg);
                p_Get.BeginInvoke(msg.ToString(), null, p_Get);
            }

        } 
        #region HaveMsg
        /// <summary>
        /// 关闭连接
        /// </summary>
        public void ShutDown()
        {
            // Does nothing until StartListen has created a helper.
            if (_PROTOCOL != null) _PROTOCOL.ShutDown();
        }

        /// <summary>
        /// 自动发送消息
        /// </summary>
        /// <param name="msg"></param>
        public void SendMsg(string msg)
        {
            // Every command below goes through here. Before StartListen has created a helper, the
            // message is simply not sent. The "*" argument is passed on unchanged.
            if (_PROTOCOL != null) _PROTOCOL.SendMsg(msg, "*");

        }
        /// <summary>
        /// 接收消息委托
        /// </summary>
        /// <param name="msg"></param>
        private delegate void HaveMsgs(string msg);

        /// <summary>
        /// 接收消息内容
        /// </summary>
        /// <param name="msg">消息内容</param>
        private void GetMsg(string msg)
        {

            // Any exception in parsing or in a subscriber's handler is swallowed, so a malformed
            // message produces no error; events raised earlier in the same case have already
            // fired.
            try
            {
                // Fields are positional: field 0 is the operation code and each case reads the
                // rest by fixed index. A message with too few fields throws
                // IndexOutOfRangeException and is dropped by the final catch.
                string[] sArray = msg.Split(new char[] { '|' });
                StringBuilder sb = new StringBuilder();
                // status stays empty unless a case sets it. For ch 5, a breakin reply with flag 1
                // logs "5强插成功", while flag 0 inserts 取消 to give "5取消强插成功".
                string status = string.Empty;

                // This first switch only gates: every listed code returns early while isLogin is
                // false. Such messages are lost rather than queued until a LOGIN reply succeeds.
                switch (sArray[0])
                {
                    case Operation.RECALL_CONTENT:   //通话内容(答叫)
                        if (!isLogin)
                            return;
                        break;
                    case Operation.DIR_ENQUEUE:   //主叫入队
                        if (!isLogin)
                            return;
                        break;
                    case Operation.DIR_QUEEND:    //主叫出队结果
                        if (!isLogin)
                            return;
                        break;
                    case Operation.CONTENT:        //通话内容(主叫)
                        if (!isLogin)
                            return;
                        break;
                    case Operation.ENDCALL:       //结束通话
                        if (!isLogin)
                            return;
                        break;
                    case Operation.TRANSFERCSR:   //转人工
                        if (!isLogin)
                            return;
                        break;
                    case Operation.ONHOOKSTATUS:  //话机状态改变
                        if (!isLogin)
                            return;
                        break;
                    case Operation.CSRSTATUS:     //座席状态改变
                        if (!isLogin)
                            return;
                        break;
                    case Operation.BREAKIN:       //强插返回
                        if (!isLogin)
                            return;
                        break;
                    case Operation.TRANSFERAGENT: //转接座席
                        if (!isLogin)
                            return;
                        break;
                    case Operation.TALK3:         //三方通话
                        if (!isLogin)
                            return;
                        break;
                    case Operation.BUSY:
                        if (!isLogin)
                            return;
                        break;

                    case Operation.MONITOR:
                        if (!isLogin)
                            return;
                        break;
                    case Operation.TAKEOVER:
                        if (!isLogin)
                            return;
                        break;
                    case Operation.REMOVE:
                        if (!isLogin)
                            return;
                        break;
                    case Operation.MUTE:
                        if (!isLogin)
                            return;
                        break;
                    case Operation.ISHOLD:
                        if (!isLogin)
                            return;
                        break;

                    // LOGIN passes even before sign-in, because its own reply is the one that can
                    // set isLogin.
                    case Operation.LOGIN:        //坐席签入
                        break;
                    case Operation.HANGON:
                        if (!isLogin)
                            return;
                        break;
                    case Operation.PICKUP:
                        if (!isLogin)
                            return;
                        break;
                    case Operation.STATUSCHANGED:
                        if (!isLogin)
                            return;
                        break;
                    case Operation.CTINFO:  //获取CT资源
                        if (!isLogin)
                            return;
                        break;
                    case Operation.ACDINFO: //获取队列资源
                        if (!isLogin)
                            return;
                        break;
                    case Operation.CMDRING: //响铃事件
                        if (!isLogin)
                            return;
                        break;
                    case Operation.LOGOUT:    //坐席签出
                        if (!isLogin)
                            return;
                        break;
                    case Operation.DIRECTCALL: //呼出
                        if (!isLogin)
                            return;
                        break;
                    case Operation.CTIDISCONNECT: //CTI中继断开
                        if (!isLogin)
                            return;
                        break;
                    case Operation.CTIMESSAGE:  //CTI消息
                        if (!isLogin)
                            return;
                        break;
                    case Operation.RECEIVED: //接收消息
                        if (!isLogin)
                            return;
                        break;
                    case Operation.CTILINEINFO:  //CTI线路状态
                        if (!isLogin)
                            return;
                        break;
                    case Operation.SEATLINEINFO:  //座席线路状态
                        if (!isLogin)
                            return;
                        break;
                    // Unknown codes pass the gate and are then ignored by the second switch's
                    // default.
                    default:
                        break;
                }

                // Each case reads its fields, raises its typed event and then logs through
                // MsgInfoEvent. If a typed handler throws, the catch swallows the exception and
                // that message's log line is skipped.
                switch (sArray[0])
                {
                    case Operation.RECALL_CONTENT:   //通话内容(答叫)
                        #region 通话内容(答叫)
                        CallinContent cc = new CallinContent();
                        cc.RecordID = sArray[1];
                        cc.RecFile = sArray[2];
                        cc.strCallerNum = sArray[3];
                        cc.strCalledNum = sArray[4];
                        int icallCh=0, icalledCh=0;
                        // int.TryParse writes 0 on failure, so an empty or non-numeric channel
                        // field becomes 0 instead of aborting the message.
                        int.TryParse(sArray[5], out icallCh);
                        int.TryParse(sArray[6], out icalledCh);
                        cc.callerCh = icallCh;
                        cc.calledCh = icalledCh;
                        int idirection=0;
                        int.TryParse(sArray[7], out idirection);
                        cc.Direction = idirection;
                        // Convert.ToDateTime uses the current culture. An empty field becomes the
                        // current time, but an unparsable one throws and drops the message before
                        // any event.
                        if (string.IsNullOrEmpty(sArray[8]))
                            cc.TalkStartTime = DateTime.Now;
                        else
                            cc.TalkStartTime = Convert.ToDateTime(sArray[8]);
                        // Field 9 is parsed as an integer and stored in AgentID, and field 10 is
                        // the begin time, so this code needs at least eleven fields.
                        int ibegtime=0;
                        int.TryParse(sArray[9],out ibegtime);
                        if (string.IsNullOrEmpty(sArray[10]))
                            cc.BegTime = DateTime.Now;
                        else
                            cc.BegTime = Convert.ToDateTime(sArray[10]);
                        cc.AgentID = ibegtime; 
                        if (CallinContentEvent != null) CallinContentEvent(this, cc);

                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "呼入通话,主叫:" + cc.strCallerNum + "被叫:" + cc.strCalledNum + "/主叫通道:" + cc.callerCh + "被叫通道:" + cc.calledCh).ToString());

                        #endregion
                        break;

                    case Operation.DIR_ENQUEUE:   //主叫入队
                        #region 主叫入队
                        InQueue inQueue = new InQueue();
                        inQueue.RecordID = sArray[1];
                        int icallerCh=0, iqueCalledCh=0;
                        int.TryParse(sArray[2],out icallerCh);
                        int.TryParse(sArray[3],out iqueCalledCh);
                        inQueue.callerCh = icallerCh;
                        inQueue.calledCh = iqueCalledCh;
                        inQueue.strCallerNum = sArray[4];
                        inQueue.strCalledNum = sArray[5];
                        int iquelen=0;
                        int.TryParse(sArray[6], out iquelen);
                        inQueue.QueLen = iquelen;
                        int iqueno=0;
                        int.TryParse(sArray[7],out iqueno);
                        inQueue.QueNo = iqueno;
                        if (string.IsNullOrEmpty(sArray[8]))
                            inQueue.InQueueTime = DateTime.Now;
                        else
                            inQueue.InQueueTime = DateTime.Parse(sArray[8]);
                        // NavDuration is InQueueTime minus field 9 in whole seconds; for example,
                        // 10:00:30 minus 10:00:00 gives 30. With field 9 empty the current time is
                        // used instead. If InQueueTime was also taken from the clock, the tiny
                        // negative difference truncates to 0.
                        if (string.IsNullOrEmpty(sArray[9]))
                        {
                            inQueue.NavDuration = (int)(inQueue.InQueueTime - DateTime.Now).TotalSeconds;
                        }
                        else
                            inQueue.NavDuration = (int)(inQueue.InQueueTime - DateTime.Parse(sArray[9])).TotalSeconds;
                        if (InQueueEvent != null) InQueueEvent(this, inQueue);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, inQueue.strCallerNum + "入队列" + iqueno).ToString());

                        #endregion
                        break;

                    case Operation.DIR_QUEEND:    //主叫出队结果

                        #region 主叫出队结果
                        OutQueue oQueue = new OutQueue();
                        oQueue.RecordID = sArray[1];
                        if (string.IsNullOrEmpty(sArray[2]))
                            oQueue.outQueue = DateTime.Now;
                        else
                            oQueue.outQueue = DateTime.Parse(sArray[2]);
                        int iWait=0;
                        int.TryParse(sArray[3], out iWait);
                        oQueue.WaitDuration = iWait;
                        int iAcdSult=0;
                        int.TryParse(sArray[4], out iAcdSult);
                        oQueue.AcdResult = iAcdSult;
                        // AgentID is assigned only when field 5 is non-empty; otherwise the
                        // OutQueue object keeps its initial value.
                        if (!string.IsNullOrEmpty(sArray[5]))
                        {
                            int iAgentID=0;
                            int.TryParse(sArray[5], out iAgentID);
                            oQueue.AgentID = iAgentID;
                        }
                        int iQueNo=0;
                        int.TryParse(sArray[6], out iQueNo);
                        oQueue.QueNo = iQueNo;
                        oQueue.callerNo = sArray[7];
                        // Unlike the TryParse fields, this uses int.Parse: an empty or non-numeric
                        // field 8 throws, and OutQueueEvent is not raised.
                        oQueue.ForceOnhook = int.Parse(sArray[8]);
                        if (OutQueueEvent != null) OutQueueEvent(this, oQueue);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, oQueue.callerNo + "出队列" + iQueNo).ToString());
                        #endregion
                        break;

                    case Operation.CONTENT:        //通话内容(主叫)
                        #region 主叫通话内容
                        CalloutContent callContent = new CalloutContent();
                        callContent.RecordID = sArray[1];
                        callContent.RecFile = sArray[2];
                        callContent.strCallerNum = sArray[3];
                        callContent.strCalledNum = sArray[4];
                        int icallCh1=0, icalledCh1 =0;
                        int.TryParse(sArray[5], out icallCh1);
                        int.TryParse(sArray[6], out icalledCh1);
                        int idirection1=0;
                        int.TryParse(sArray[7], out idirection1);
                        callContent.callerCh = icallCh1;
                        callContent.calledCh = icalledCh1;
                        callContent.Direction = idirection1;
                        if (string.IsNullOrEmpty(sArray[8]))
                            callContent.BegTime = DateTime.Now;
                        else
                            callContent.BegTime = Convert.ToDateTime(sArray[8]);
                        int ibegTime=0;
                        int.TryParse(sArray[9], out ibegTime);
                        // Field 9 goes to AgentID and field 10 to OrgCalledNo, so CONTENT also
                        // needs eleven fields.
                        callContent.AgentID = ibegTime; 
                        callContent.OrgCalledNo = sArray[10];
                        if (CallOutContentEvent != null) CallOutContentEvent(this, callContent);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "呼出通话,主叫:" + callContent.strCallerNum + "被叫:" + callContent.strCalledNum + "/主叫通道:" + callContent.callerCh + "被叫通道:" + callContent.calledCh).ToString());
                        #endregion
                        break;

                    case Operation.ENDCALL:       //结束通话
                        #region 结束通话
                        EndCallContent endCallContent = new EndCallContent();
                        endCallContent.RecordID = sArray[1];
                        if (string.IsNullOrEmpty(sArray[2]))
                            endCallContent.EndTime = DateTime.Now;
                        else
                            endCallContent.EndTime = DateTime.Parse(sArray[2]);
                        int iDuration=0;
                        int.TryParse(sArray[3],out iDuration);
                        endCallContent.Duration = iDuration;
                        // Fields 4, 5, 6 and 9 use int.Parse and must be integers, or the whole
                        // ENDCALL message is dropped. AcdNo and TransOutDN stay unset when their
                        // fields are empty.
                        endCallContent.IsAgent = int.Parse(sArray[4]);
                        endCallContent.RingCount = int.Parse(sArray[5]);
                        endCallContent.IsAcdIn = int.Parse(sArray[6]);
                        if (!string.IsNullOrEmpty(sArray[7]))
                            endCallContent.AcdNo = sArray[7];
                        if (!string.IsNullOrEmpty(sArray[8]))
                            endCallContent.TransOutDN = sArray[8];
                        endCallContent.ForceOnhook = int.Parse(sArray[9]);
                        if (EndCallContentEvent != null) EndCallContentEvent(this, endCallContent);

                        #endregion
                        break;

                    case Operation.TRANSFERCSR:   //转人工
                        #region 转人工
                        CallcomeIn callIn = new CallcomeIn();
                        callIn.RecordID = sArray[1];
                        callIn.chType = sArray[2];
                        // AgentID is kept as the raw string here, unlike the integer AgentID of
                        // the content messages.
                        callIn.AgentID = sArray[3];
                        callIn.strCallerNum = sArray[4];
                        callIn.strCalledNum = sArray[5];
                        int icallerCh1=0, itransCalledCh=0;
                        int.TryParse(sArray[6], out icallerCh1);
                        int.TryParse(sArray[7], out itransCalledCh);
                        callIn.callerCh = icallerCh1;
                        callIn.calledCh = itransCalledCh;
                        callIn.param = sArray[8];
                        if (CallcomeInEvent != null) CallcomeInEvent(this, callIn);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "转人工:主叫/" + callIn.strCallerNum + "被叫/" + callIn.strCalledNum + "/主叫通道:" + icallerCh1 + "被叫通道:" + itransCalledCh).ToString());
                        #endregion
                        break;

                    case Operation.ONHOOKSTATUS:  //话机状态改变
                        #region 话机状态
                        OnHookStateChanged hookState = new OnHookStateChanged();
                        int nch1=0;
                        int.TryParse(sArray[2],out nch1);
                        hookState.RecordID = sArray[1];
                        hookState.nCh = nch1;
                        hookState.AgentID = sArray[3];
                        // Enum.Parse accepts either a member name or a number, and a number
                        // outside the enum still parses. Any other text throws before the event.
                        hookState.chState = (ChState)Enum.Parse(typeof(ChState), sArray[4]);
                        // The property is updated before the event, so handlers that read ChState
                        // see the new value.
                        this.ChState = hookState.chState;
                        if (OnHookStateChangedEvent != null) OnHookStateChangedEvent(this, hookState);
                        // The log converts field 4 with Convert.ToInt32. A member name that
                        // Enum.Parse accepted throws here after the event has fired, so only the
                        // log line is lost.
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, hookState.AgentID + ":" + (ChStateChinese)Convert.ToInt32(sArray[4])).ToString());
                        break;
                    #endregion

                    case Operation.CSRSTATUS:     //座席状态改变
                        #region 座席状态
                        OnAgentStatusChanged agentState = new OnAgentStatusChanged();
                        int nch2=0;
                        // CSRSTATUS carries a message ID in field 1, so its record and channel sit
                        // one position later than in ONHOOKSTATUS.
                        int.TryParse(sArray[3],out nch2);
                        agentState.MsgID = sArray[1];
                        agentState.RecordID = sArray[2];
                        agentState.nCh = nch2;
                        agentState.AgentID = sArray[4];
                        agentState.AgentStatus = (AgentStatus)Enum.Parse(typeof(AgentStatus), sArray[5]);
                        // As with ChState, the property changes before the event so handlers see
                        // the new status.
                        this.AgentStatus = agentState.AgentStatus;
                        agentState.oldMsgID = sArray[6];
                        agentState.S_ShortPhone = sArray[7];
                        if (OnAgentStatusChangedEvent != null) OnAgentStatusChangedEvent(this, agentState);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, agentState.AgentID + ":" + agentState.AgentStatus).ToString());
                        break;
                    #endregion

                    case Operation.BREAKIN:       //强插返回
                        #region 强插
                        int iBCh=0;
                        int.TryParse(sArray[1], out iBCh);
                        // BREAKIN does nothing at all, including logging, unless field 1 matches
                        // this seat's ch.
                        if (iBCh == ch)
                        {
                            int MsgType=0;
                            int.TryParse(sArray[2],out MsgType);
                            int flag1=0;
                            int.TryParse(sArray[3],out flag1);
                            if (OnBreakinEvent != null) OnBreakinEvent(MsgType, flag1, sArray[4]);
                            if (flag1 == 0)
                                status = "取消";
                            string state = "成功";
                            // Only a result of exactly -1 is labelled a failure; any other value
                            // is logged as success.
                            if (MsgType == -1)
                                state = "失败";
                            if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, ch + status + "强插" + state).ToString());
                        }
                        #endregion
                        break;

                    case Operation.TRANSFERAGENT: //转接座席
                        #region 转接座席
                        int bCh=0;
                        int.TryParse(sArray[1], out bCh);
                        int MsgType1=0;
                        int.TryParse(sArray[2], out MsgType1);
                        int flag2=0;
                        int.TryParse(sArray[3], out flag2);
                        // Only the event is filtered by channel. The log line below is written for
                        // a reply on any channel and uses the received channel number.
                        if (bCh == ch)
                        {
                            if (OnTranSeatEvent != null) OnTranSeatEvent(MsgType1, flag2, sArray[4]);
                        }

                        if (flag2 == 0)
                            status = "取消";
                        string state1 = "成功";
                        if (MsgType1 == -1)
                            state1 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh + status + "转接座席" + state1).ToString());
                        #endregion
                        break;

                    case Operation.TALK3:         //三方通话
                        #region 三方通话
                        int bCh1=0;
                        int.TryParse(sArray[1], out bCh1);
                        int MsgType2=0;
                        int.TryParse(sArray[2], out MsgType2);
                        int flag3=0;
                        int.TryParse(sArray[3],out flag3);
                        // Same pattern as the transfer reply: the event depends on the channel
                        // match, and the log line does not.
                        if (bCh1 == ch)
                        {
                            if (OnThreeTalkEvent != null) OnThreeTalkEvent(MsgType2, flag3, sArray[4]);
                        }
                        if (flag3 == 0)
                            status = "取消";
                        string state2 = "成功";
                        if (MsgType2 == -1)
                            state2 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh1 + status + "三方通话" + state2).ToString());
                        #endregion
                        break;

                    case Operation.BUSY:
                        #region 置忙
                        int bCh2=0;
                        int.TryParse(sArray[1], out bCh2);
                        int MsgType3=0;
                        int.TryParse(sArray[2], out MsgType3);
                        int flag4=0;
                        int.TryParse(sArray[3],out flag4);
                        if (bCh2==ch)
                        {
                            if (OnSetDisturbEvent != null) OnSetDisturbEvent(MsgType3, flag4, sArray[4]);
                        }

                        // BUSY always names the state: flag 0 logs 示闲 and any other flag logs 示忙,
                        // so status is never empty here.
                        if (flag4 == 0)
                            status = "示闲";
                        else
                            status = "示忙";
                        string state3 = "成功";
                        if (MsgType3 == -1)
                            state3 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh2 + status  + state3).ToString());
                        #endregion
                        break;

                    case Operation.MONITOR:
                        #region 监听
                        int bCh3=0;
                        int.TryParse(sArray[1], out bCh3);
                        int MsgType4=0;
                        int.TryParse(sArray[2], out MsgType4);
                        int flag5=0;
                        int.TryParse(sArray[3], out flag5);
                        if (bCh3==ch)
                        {
                            if (OnListenEvent != null) OnListenEvent(MsgType4, flag5, sArray[4]);
                        }
                        if (flag5 == 0)
                            status = "取消";
                        string state4 = "成功";
                        if (MsgType4 == -1)
                            state4 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh3 + status+ "监听"  + state4).ToString());
                        #endregion
                        break;

                    case Operation.TAKEOVER:
                        #region 接管
                        int bCh4=0;
                        int.TryParse(sArray[1],out bCh4);
                        int MsgType5=0;
                        int.TryParse(sArray[2],out MsgType5);
                        // Takeover and remove replies have no flag field; the error text is field
                        // 3, so these codes need four fields.
                        if (bCh4==ch)
                        {
                            if (OnTakeoverEvent != null) OnTakeoverEvent(MsgType5, sArray[3]);
                        }
    
                        string state5 = "成功";
                        if (MsgType5 == -1)
                            state5 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh4 + "接管电话"  + state5).ToString());
                        #endregion
                        break;
                    case Operation.REMOVE:
                        #region 强拆
                        int bCh5=0;
                        int.TryParse(sArray[1], out bCh5);
                        int MsgType6=0;
                        int.TryParse(sArray[2], out MsgType6);
                        if (bCh5==ch)
                        {
                            if (OnRemoveEvent != null) OnRemoveEvent(MsgType6, sArray[3]);
                        }
                        
                        string state6 = "成功";
                        if (MsgType6 == -1)
                            state6 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh5 + "强拆" + state6).ToString());
                        #endregion
                        break;

                    case Operation.MUTE://静音
                        #region 静音
                        int bCh6=0;
                        int.TryParse(sArray[1], out bCh6);
                        int MsgType7=0;
                        int.TryParse(sArray[2], out MsgType7);
                        int flag6=0;
                        int.TryParse(sArray[3], out flag6);
                        // Mute and hold replies follow the same layout as the transfer reply: the
                        // channel-filtered event, then an unfiltered log line.
                        if (bCh6==ch)
                        {
                            if (OnSetMuteEvent != null) OnSetMuteEvent(MsgType7, flag6, sArray[4]);
                        }

                        if (flag6 == 0)
                            status = "取消";
                        string state7 = "成功";
                        if (MsgType7 == -1)
                            state7 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh6 + status+ "静音"  + state7).ToString());
                        break;
                    #endregion

                    case Operation.ISHOLD:
                        #region 通话保持
                        int bCh7=0;
                        int.TryParse(sArray[1],out bCh7);
                        int MsgType8=0;
                        int.TryParse(sArray[2],out MsgType8);
                        int flag7=0;
                        int.TryParse(sArray[3],out flag7);
                        if (bCh7==ch)
                        {
                            if (OnSetHoldEvent != null) OnSetHoldEvent(MsgType8, flag7, sArray[4]);
                        }
                        if (flag7 == 0)
                            status = "取消";
                        string state8 = "成功";
                        if (MsgType8 == -1)
                            state8 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh7 + status+ "通话保持"  + state8).ToString());
                        break;
                    #endregion

                    case Operation.LOGIN:        //坐席签入
                        #region 签入
                        int bCh8=0;
                        int.TryParse(sArray[1],out bCh8);
                        int MsgType9=0;
                        int.TryParse(sArray[2],out MsgType9);
                        // The event fires before isLogin changes, so an OnLogInEvent handler still
                        // reads false on the first sign-in.
                        if (bCh8 == ch)
                        {
                            if (OnLogInEvent != null) OnLogInEvent(MsgType9, sArray[3]);
                        }
    
                        string state9 = "成功";
                        // Here any negative result counts as failure, not only -1. Any other
                        // result sets isLogin even when field 1 names a different channel, and
                        // that opens the gate for all later messages.
                        if (MsgType9 < 0)
                        {
                            state9 = "失败" + "|" + sArray[3];
                        }
                        else isLogin = true;
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh8 + "签入" + state9).ToString());
                        break;
                    #endregion

                    case Operation.HANGON:
                        #region 挂机
                        int bCh9=0;
                        int.TryParse(sArray[1], out bCh9);
                        // HANGON reads its result and flag only for a matching channel and writes
                        // no log line.
                        if (bCh9 == ch)
                        {
                            int MsgType10=0;
                            int.TryParse(sArray[2], out MsgType10);
                            int flag8=0;
                            int.TryParse(sArray[3], out flag8);
                            if (OnSeatHangonEvent != null) OnSeatHangonEvent(MsgType10, flag8, sArray[4]);
                        }
                        break;
                    #endregion

                    case Operation.PICKUP:
                        #region 代接
                        int bCh10=0;
                        int.TryParse(sArray[1], out bCh10);
                        int MsgType11=0;
                        int.TryParse(sArray[2], out MsgType11);
                        if (bCh10==ch)
                        {
                            if (OnSeatPickupEvent != null) OnSeatPickupEvent(MsgType11, sArray[3]);
                        }
                        
                        string state10 = "成功";
                        if (MsgType11 == -1)
                            state10 = "失败";
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh10 + "代接电话" + state10).ToString());
                        break;
                    #endregion

                    case Operation.STATUSCHANGED:
                        #region 外线状态
                        int nch=0;
                        int.TryParse(sArray[1],out nch);
                        int chstatus=0;
                        int.TryParse(sArray[2],out chstatus);
                        // Field 2 is cast to ChState without checking that it is defined. Field 3
                        // goes to the event and field 4 only to the log, so a four-field message
                        // raises the event and then fails on the index.
                        if (OLineStateChangedEvent != null) OLineStateChangedEvent(this, nch, (ChState)chstatus, sArray[3]);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}:{2}", DateTime.Now, nch, sArray[4]).ToString());
                        break;
                    #endregion

                    case Operation.CTINFO:  //获取CT资源
                        #region 获取CT资源
                        int nchid=0;
                        int.TryParse(sArray[1], out nchid);
                        int sch=0;
                        int.TryParse(sArray[2], out sch);
                        int fch=0;
                        int.TryParse(sArray[3], out fch);
                        int vhc=0;
                        int.TryParse(sArray[4], out vhc);
                        // Fields that fail to parse reach subscribers as 0, with no indication of
                        // the failure.
                        if (GetCTInfoEvent != null) GetCTInfoEvent(nchid, sch, fch, vhc);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "成功获取CTI资源信息").ToString());
                        break;
                    #endregion

                    case Operation.ACDINFO: //获取队列资源
                        #region 获取队列资源
                        // Field 1 is passed through unparsed; text after a further '|' has already
                        // been split into later fields and is not included.
                        if (GetACDInfoEvent != null) GetACDInfoEvent(sArray[1]);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "成功获取ACD队列信息").ToString());
                        break;
                    #endregion

                    case Operation.CMDRING: //响铃事件
                        #region 响铃事件
                        CallcomeRing cring = new CallcomeRing();
                        int callch=0;
                        int.TryParse(sArray[1],out callch);
                        cring.CallerCh = callch;
                        cring.RecordID = sArray[2];
                        cring.callerNo = sArray[3];
                        cring.OrgCalledNo = sArray[4];
                        if (string.IsNullOrEmpty(sArray[5]))
                            cring.BegTime = DateTime.Now;
                        else
                            cring.BegTime = Convert.ToDateTime(sArray[5]);
                        if (LineRingEvent != null) LineRingEvent(this, cring);

                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, sArray[2] + "呼入事件").ToString());

                        #endregion
                        break;

                    case Operation.LOGOUT:    //坐席签出
                        #region
                        int bCh11=0;
                        int.TryParse(sArray[1],out bCh11);
                        int MsgType12=0;
                        int.TryParse(sArray[2], out MsgType12);
                        string sLoginStatus = "";
                        // isLogin is cleared only when the result is -1, and any other result
                        // leaves it unchanged. Neither branch depends on field 1 matching ch.
                        if ((MsgType12==-1))
                        {
                            sLoginStatus = "失败";
                            isLogin = false;
                        }
                        else
                        {
                            sLoginStatus = "成功";

                        }
                        if (bCh11==ch)
                        {
                            if (SeatLogOutEvent != null) SeatLogOutEvent(MsgType12, sArray[3]);
                        }

                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, bCh11 + "签出" + sLoginStatus).ToString());
                        #endregion
                        break;

                    case Operation.DIRECTCALL: //呼出
                        #region 呼出
                        CallOutTalk cot = new CallOutTalk();
                        cot.RecordID = sArray[1];
                        cot.strCallerNum = sArray[2];
                        cot.strCalledNum = sArray[3];
                        int callerCh=0, calledCh=0;
                        // DIRECTCALL puts the called channel in field 4 and the caller channel in
                        // field 5, the reverse of the other call messages.
                        int.TryParse(sArray[4],out calledCh);
                        int.TryParse(sArray[5], out callerCh);
                        int direction=0;
                        int.TryParse(sArray[6], out direction);
                        cot.callerCh = callerCh;
                        cot.calledCh = calledCh;
                        cot.Direction = direction;
                        if (string.IsNullOrEmpty(sArray[7]))
                            cot.TalkStartTime = DateTime.Now;
                        else
                            cot.TalkStartTime = Convert.ToDateTime(sArray[7]);
                        if (string.IsNullOrEmpty(sArray[8]))
                            cot.BegTime = DateTime.Now;
                        else
                            cot.BegTime = Convert.ToDateTime(sArray[8]);           
                        if (CallOutTalkEvent != null) CallOutTalkEvent(this, cot);

                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "呼出通话,主叫:" + cot.strCallerNum + "被叫:" + cot.strCalledNum + "/主叫通道:" + cot.callerCh + "被叫通道:" + cot.calledCh).ToString());
                        #endregion
                        break;

                    case Operation.CTIDISCONNECT: //CTI中继断开
                        #region
                        if (CTIDisconnectEvent != null) CTIDisconnectEvent("CTI断开");
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "CTI断开").ToString());
                        #endregion
                        break;
                    case Operation.CTIMESSAGE:  //CTI消息
                        #region
                        // No initializer is needed because TryParse always assigns the out value,
                        // 0 on failure.
                        int flag;
                        int.TryParse(sArray[1], out flag);
                        string ctiMsg = sArray[2];
                        if (CTIMessageEvent != null) CTIMessageEvent(flag, ctiMsg);
                        if (MsgInfoEvent != null) MsgInfoEvent(sb.AppendFormat("{0}:{1}", DateTime.Now, "节点消息:" + sArray[2]).ToString());
                        #endregion
                        break;
                    case Operation.RECEIVED:  //接收消息
                        #region
                        // Code 128 writes no log line. Field 1 is the work number and field 2 the
                        // text, the same layout that SendMsgToOne builds.
                        if (ReceivedMessageEvent != null) ReceivedMessageEvent(sArray[1], sArray[2]);
                        #endregion
                        break;
                    case Operation.CTILINEINFO:  //CTI线路信息
                        #region
                        // Codes 129 and 130 pass field 1 through unparsed and log nothing.
                        if (GetCTILineInfoEvent != null) GetCTILineInfoEvent(sArray[1]);
                        #endregion
                        break;
                    case Operation.SEATLINEINFO:  //座席线路信息
                        #region
                        if (GetSeatLineInfoEvent != null) GetSeatLineInfoEvent(sArray[1]);
                        #endregion
                        break;
                    default:
                        break;
                }

            }
            catch 
            {
            
            }
        }
        #endregion

        /// <summary>
        /// 外呼
        /// </summary>
        /// <param name="callerno">主叫号码</param>
        /// <param name="calledno">被叫号码</param>
        public void DailOut(string callerno, string calledno)
        {
            // Commands take the form "C|code|ch|…" with ch taken from the property. For example,
            // ch 5 calling 200 from 100 sends "C|23|5|100|200". Nothing is returned; outcomes come
            // back only as events.
            string msg = "C|23|" + ch + "|" + callerno + "|" + calledno;
            SendMsg(msg);
        }

        /// <summary>
        /// 转接座席
        /// </summary>
        /// <param name="workno">工号</param>
        public void TranSeat(string workno)
        {
            // The work number is appended as given; a '|' inside it would become an extra field
            // for the receiver.
            string msg = "C|25|" + ch + "|" + workno;
            SendMsg(msg);
        }

        /// <summary>
        /// 三方通话
        /// </summary>
        /// <param name="workno">工号</param>
        public void ThreeTalk(string workno)
        {
            string msg = "C|26|" + ch + "|" + workno;
            SendMsg(msg);
        }

        /// <summary>
        /// 设置忙碌状态
        /// </summary>
        /// <param name="flag"></param>
        /// <param name="operation"></param>
        public void SetDisturb(int flag,string operation)
        {
            // flag and operation are sent as given; for example, flag 1 with operation "x" on ch 5
            // gives "C|27|5|1|x".
            string msg = "C|27|" + ch + "|" + flag + "|" + operation;
            SendMsg(msg);
        }
        public void SetDisturb(int flag, string operation,int BCh)
        {
            // This is the same command with one more trailing field carrying BCh.
            string msg = "C|27|" + ch + "|" + flag + "|" + operation+"|"+BCh;
            SendMsg(msg);
        }

        /// <summary>
        /// 监听命令
        /// </summary>
        /// <param name="workno">监听工号</param>
        /// <param name="flag"></param>
        public void Listen(string workno,int flag)
        {
            // Here the work number comes before the flag, the reverse of SetDisturb's order, and
            // Breakin uses the same layout.
            string msg = "C|28|" + ch + "|" + workno + "|" + flag;
            SendMsg(msg);
        }

        /// <summary>
        /// 强插命令
        /// </summary>
        /// <param name="workno">强插工号</param>
        /// <param name="flag"></param>
        public void Breakin(string workno,int flag)
        {
            string msg = "C|29|" + ch + "|" + workno + "|" + flag;
            SendMsg(msg);
        }

        /// <summary>
        /// 接管电话
        /// </summary>
        /// <param name="workno">工号</param>
        public void Takeover(string workno)
        {
            string msg = "C|30|" + ch + "|" + workno;
            SendMsg(msg);
        }

        /// <summary>
        /// 强拆电话
        /// </summary>
        /// <param name="workno">工号</param>
        public void Remove(string workno)
        {
            string msg = "C|31|" + ch + "|" + workno;
            SendMsg(msg);
        }

        /// <summary>
        /// 静音
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="flag">状态</param>
        public void SetMute(int ch,int flag)
        {
            // The ch parameter shadows the property, so this command targets the channel passed in
            // rather than the seat's own ch.
            string msg = "C|32|" + ch + "|" + flag;
            SendMsg(msg);
        }

        /// <summary>
        /// 保持通话命令
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="flag"></param>
        public void SetHold(int ch,int flag)
        {
            // As in SetMute, the parameter ch takes the place of the property.
            string msg = "C|33|" + ch + "|" + flag;
            SendMsg(msg);
        }

        /// <summary>
        /// 登入命令
        /// </summary>
        /// <param name="workno"></param>
        public void LogIn(string workno,int GroupID,int Level,int Force)
        {
            // Sends the sign-in request; isLogin is set only later, when GetMsg receives a LOGIN
            // reply with a non-negative result.
            string msg = "C|34|" + ch + "|" + workno + "|" + GroupID + "|" + Level + "|" + Force;
            SendMsg(msg);
        }

        /// <summary>
        /// 登出
        /// </summary>
        public void LogOut()
        {
            string msg = "C|35|"+ch;
            SendMsg(msg);
        }

        public void LogOut(int BCh)
        {
            // This is the same sign-out command with an extra trailing BCh field.
            string msg = "C|35|" + ch+"|"+BCh;
            SendMsg(msg);
        }

        /// <summary>
        /// 挂机命令
        /// </summary>
        /// <param name="flag"></param>
        public void SeatHangon(int flag)
        {
            string msg = "C|36|" + ch + "|" +flag;
            SendMsg(msg);
        }

        /// <summary>
        /// 代接电话命令
        /// </summary>
        public void SeatPickup()
        {
            string msg = "C|37|" + ch;
            SendMsg(msg);
        }

        /// <summary>
        /// 获取CT资源
        /// </summary>
        public void GetCTInfo()
        {
            string msg = "C|38|" + ch;
            SendMsg(msg);
        }

        /// <summary>
        /// 设置CT参数
        /// </summary>
        /// <param name="smsg"></param>
        public void SetCTIParam(string smsg)
        {
            // smsg is appended as-is, so any '|' inside it becomes additional fields for the
            // receiver.
            string msg = "C|39|" + ch + "|" + smsg;
            SendMsg(msg);
        }

        /// <summary>
        /// 获取ACD资源
        /// </summary>
        public void GetACDInfo()
        {
            string msg = "C|40|" + ch;
            SendMsg(msg);
        }

        /// <summary>
        /// 发送坐席参数
        /// </summary>
        /// <param name="smsg"></param>
        public void SetSeatparam(string smsg)
        {
            string msg = "C|47|" + ch + "|" + smsg;
            SendMsg(msg);
        }

        /// <summary>
        /// 连接消息服务器
        /// </summary>
        /// <param name="nch">通道号</param>
        /// <param name="StrURL">服务器地址</param>
        /// <param name="Type">连接类型</param>
        public void ConnectMsg(int nch, string StrURL, string Type)
        {
            // ch and URL are set before StartListen, because it reads URL and every later command
            // uses ch. Type becomes the user ID passed to the helper. The 0/-1 result is
            // discarded, so callers learn the outcome only through the connect and disconnect
            // events.
            ch = nch;
            URL = StrURL;
            StartListen(Type);
        }

        /// <summary>
        /// 释放通道
        /// </summary>
        /// <param name="ch"></param>
        public void ReleaseCh(int ch)
        {
            // The parameter shadows the property, so the channel released is the one passed in.
            string msg = "C|49|" + ch;
            SendMsg(msg);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="workno"></param>
        /// <param name="Message"></param>
        public void SendMsgToOne(string workno, string Message)
        {
            // Uses code 128 without the "C|" prefix, which is the same code GetMsg handles as
            // RECEIVED.
            string msg = Operation.SENDMESSEGER + "|" + workno+"|"+ Message;
            SendMsg(msg);
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="Message"></param>
        public void SendMsgToAll(string Message)
        {
            // An empty work-number field produces "128||text".
            string msg = Operation.SENDMESSEGER + "|" +string.Empty + "|" + Message;
            SendMsg(msg);
        }

        /// <summary>
        /// 获取CTI线路状态信息
        /// </summary>
        public void GetCTILineInfo()
        {
            // The reply arrives as code 129 through GetCTILineInfoEvent once signed in.
            string msg = "C|59|" + ch;
            SendMsg(msg);
        }

        /// <summary>
        /// 获取坐席线路状态信息
        /// </summary>
        public void GetSeatLineInfo()
        {
            string msg = "C|61|" + ch;
            SendMsg(msg);
        }
    }
}
