using Allerex.Common.Message;

namespace SelsaNia
{
    public partial class Protocol_Communications : System.ComponentModel.Component
    {
        /// <summary>
        /// 消息枚举
        /// </summary>
        static class Operation
        {
            /// <summary>
            /// (S)(发送录音文件名)(发送录音文件名)
            /// </summary>
            public const string RECALL_CONTENT = "100";
            /// <summary>
            /// (A)(主叫入队)(主叫入队)
            /// </summary>
            public const string DIR_ENQUEUE = "101";
            /// <summary>
            /// (S)(主叫出队)(主叫出队)
            /// </summary>
            public const string DIR_QUEEND = "102";
            /// <summary>
            /// (S)(发送外呼电话、录音文件名)(发送外呼电话、录音文件名)
            /// </summary>
            public const string CONTENT = "103";
            /// <summary>
            /// (S)(通话结束信息)(通话结束信息)
            /// </summary>
            public const string ENDCALL = "104";
            /// <summary>
            /// (A)(转人工)(转人工)
            /// </summary>
            public const string TRANSFERCSR = "105";
            /// <summary>
            /// (S)(话机状态)(话机状态)
            /// </summary>
            public const string ONHOOKSTATUS = "106";
            /// <summary>
            /// (S)(座席状态)(座席状态)
            /// </summary>
            public const string CSRSTATUS = "107";
            /// <summary>
            /// (R)(强插)(强插)
            /// </summary>
            public const string BREAKIN = "108";
            /// <summary>
            /// (R)(转接座席)(转接座席)
            /// </summary>
            public const string TRANSFERAGENT = "109";
            /// <summary>
            /// (R)(三方通话)(三方通话)
            /// </summary>
            public const string TALK3 = "110";
            /// <summary>
            /// (A)(置忙闲)(置忙闲)
            /// </summary>
            public const string BUSY = "111";
            /// <summary>
            /// (R)(监听)(监听)
            /// </summary>
            public const string MONITOR = "112";
            /// <summary>
            /// (R)(接管)(接管 语音服务器+节点地址)
            /// </summary>
            public const string TAKEOVER = "113";
            /// <summary>
            /// (R)(强拆)(强拆 语音服务器)
            /// </summary>
            public const string REMOVE = "114";
            /// <summary>
            /// (R)(静音)(静音)
            /// </summary>
            public const string MUTE = "115";
            /// <summary>
            /// (R)(保持通话)(保持通话)
            /// </summary>
            public const string ISHOLD = "116";
            /// <summary>
            /// (A)(座席签入)(座席签入)
            /// </summary>
            public const string LOGIN = "117";
            /// <summary>
            /// (A)(挂断电话)(挂断电话)
            /// </summary>
            public const string HANGON = "118";
            /// <summary>
            /// (A)(代接电话)(代接电话)
            /// </summary>
            public const string PICKUP = "119";
            /// <summary>
            /// (S)(外线状态发生变化)(外线状态发生变化)
            /// </summary>
            public const string STATUSCHANGED = "120";
            /// <summary>
            /// (A)(获得CTI参数)(获得CTI参数)
            /// </summary>
            public const string CTINFO = "121";
            /// <summary>
            /// (A)(获得ACD状态参数)(获得ACD状态参数)
            /// </summary>
            public const string ACDINFO = "122";
            /// <summary>
            /// (S)(响铃事件)(响铃事件)
            /// </summary>
            public const string CMDRING = "123";
            /// <summary>
            /// (A)(座席签出)(座席签出)
            /// </summary>
            public const string LOGOUT = "124";
            /// <summary>
            /// (A)(用座席进行呼叫)(用座席进行呼叫)
            /// </summary>
            public const string DIRECTCALL = "125";
            /// <summary>
            /// (A)(CTI中继断开)
            /// </summary>
            public const string CTIDISCONNECT = "126";
            /// <summary>
            /// (A)(CTI消息)
            /// </summary>
            public const string CTIMESSAGE = "127";
            /// <summary>
            /// （R）接收消息
            /// </summary>
            public const string RECEIVED="128";
            /// <summary>
            /// （R）发送消息
            /// </summary>
            public const string SENDMESSEGER = "128";
            /// <summary>
            /// (A)(CTI节点信息)
            /// </summary>
            public const string CTILINEINFO = "129";
            /// <summary>
            /// (A)(坐席节点信息)
            /// </summary>
            public const string SEATLINEINFO = "130";
        }
    }
}
