/*
 * Holds one user's outgoing mail account: SMTP server, port, encryption flag, login, sender
 * address and send counters. The properties pass values straight through, and the class is marked
 * serializable.
 */
using System;

namespace Allerex.SMS.Model
{
    /// <summary>
    /// [Serializable()] lets binary serialization copy all twelve private fields.
    /// </summary>
    [Serializable()]
    public class u_mail
    {
        public u_mail()
        {

        }

        #region 私有变量


        private int _mailid;
        private string _smtpserver;
        /// <summary>
        /// Nullable but initialized to 0, so a new account reads 0 rather than null until null is
        /// assigned.
        /// </summary>
        private int? _smtpport=0;
        private bool _isesmtp;
        private string _username;
        private string _pwd;
        private string _email;
        private int? _userid;
        /// <summary>
        /// todaynum, totalnum and errornum are plain counters; nothing here increments them or
        /// resets todaynum.
        /// </summary>
        private int _todaynum;
        private int _totalnum;
        private int _errornum;
        /// <summary>
        /// Nullable and starts null.
        /// </summary>
        private DateTime? _sendTime;
     
        #endregion

        #region 公共属性体
        

        /// <summary>
        /// 邮箱
        /// </summary>
        public int mailID
        {
            // An int, separate from the Email address string.
            get { return _mailid; }
            set { _mailid = value; }
        }
        
        /// <summary>
        /// SMTP服务器
        /// </summary>
        public string smtpServer
        {
            get { return _smtpserver; }
            set { _smtpserver = value; }
        }

        
        /// <summary>
        /// SMTP端口
        /// </summary>
        public int? SMTPPort {
            get { return _smtpport; }
            set { _smtpport = value; }
        }
        
        /// <summary>
        /// 是否加密SMTP连接
        /// </summary>
        public bool IsESMTP {
            get { return _isesmtp; }
            set { _isesmtp = value; }
        }
        
        /// <summary>
        /// 用户名
        /// </summary>
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        
        /// <summary>
        /// 密码
        /// </summary>
        public string pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        /// <summary>
        /// 发送的邮箱地址
        /// </summary>
        public string Email {
            get { return _email; }
            set { _email = value; }
        }
        
        /// <summary>
        /// 用户ID
        /// </summary>
        public int? userid
        {
            get { return _userid; }
            set { _userid = value; }
        }
        
        /// <summary>
        /// 今日发送量
        /// </summary>
        public int todaynum
        {
            get { return _todaynum; }
            set { _todaynum = value; }
        }
        
        /// <summary>
        /// 发送总量
        /// </summary>
        public int totalnum
        {
            get { return _totalnum; }
            set { _totalnum = value; }
        }

        
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime? sendTime
        {
            get { return _sendTime; }
            set { _sendTime = value; }
        }

        /// <summary>
        /// Has no summary; an int that starts at 0.
        /// </summary>
        public int errornum
        {
            get { return _errornum; }
            set { _errornum = value; }
        }
      

        #endregion
    }
}
