/*
 * Sends one HTML email over SMTP, with optional file attachments. SendEmailEx takes the server,
 * port, login and sender address from the u_mail model it is given. The reply address and timeout
 * come from this instance's Email and TimeOut properties, so set those before the call for them to
 * take effect. It reports the outcome as a bool, with the exception message in errorInfo, and does
 * not throw.
 */
using System;
using System.Text;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Windows.Forms;

using System.IO;
using System.Web;
using Allerex.Common.Caches;
using System.Threading;
using Allerex.SMS.BLL;
using Allerex.SMS.Model;
using Allerex.Common.LogNet;


namespace Allerex.SMS.Win.commonclass
{
    #region 静态邮件发送


    /// <summary>
    /// 邮件发送
    /// </summary>
    public class EmailHelper
    {

        public EmailHelper()
        {

        }
       
        string _username = string.Empty;
        /// <summary>
        /// 用户名
        /// </summary>
        public string usernmae
        {
            get { return _username; }
            set { _username = value; }
        }
        /// <summary>
        /// Milliseconds handed to SmtpClient.Timeout; 0 leaves the client's own default timeout in
        /// place.
        /// </summary>
        int _TimeOut = 0;
        /// <summary>
        /// _TimeOut
        /// </summary>
        public int TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }
        /// <summary>
        /// When non-empty, this becomes the ReplyTo of each sent message. A malformed address makes
        /// MailAddress throw, which SendEmailEx reports as a failed send.
        /// </summary>
        string _Email = string.Empty;
        /// <summary>
        /// 回复地址
        /// </summary>
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        int _daynum = 0;
        /// <summary>
        /// 每天发送邮件数
        /// </summary>
        public int daynum
        {
            get { return _daynum; }
            set { _daynum = value; }

        }
        /// <summary>
        /// Builds a client and a message, sends synchronously, and returns true with errorInfo
        /// empty. Any exception during construction, attaching or sending returns false with its
        /// message. The model's Email is the From address, email is the single recipient, and
        /// SMTPPort is cast to int.
        /// </summary>
        public bool SendEmailEx(Allerex.SMS.Model.u_mail model, string email, string subject, string data, string[] fileNames, bool reget, out string errorInfo)
        {
            try
            {
                using (System.Net.Mail.SmtpClient _smtp = new System.Net.Mail.SmtpClient(model.smtpServer, (int)model.SMTPPort))
                {
                    _smtp.DeliveryMethod = System.Net.Mail.SmtpDeliveryMethod.Network;


                    // 指定发件人的邮件地址和密码以验证发件人身份     
                    _smtp.Credentials = new NetworkCredential(model.username, model.pwd);

                    //创建邮件信息类
                    using (System.Net.Mail.MailMessage _MailMessage = new System.Net.Mail.MailMessage(model.Email, email, subject, data))
                    {

                        //增加附件
                        foreach (var fileName in fileNames)
                        {
                            // Paths that don't exist are skipped silently, so the mail still goes
                            // out without them. A null fileNames throws here and ends in the catch
                            // with false.
                            if (File.Exists(fileName))
                            {
                                _MailMessage.Attachments.Add(new System.Net.Mail.Attachment(fileName));
                            }
                        }

                        //邮件编码方式
                        _MailMessage.BodyEncoding = System.Text.Encoding.UTF8;//指定UTF-8发送邮件
                        //邮件回复地址
                        if (!string.IsNullOrEmpty(Email))
                            _MailMessage.ReplyTo = new System.Net.Mail.MailAddress(Email);//邮件回复地址
                        //超时时间
                        if (TimeOut != 0)
                            _smtp.Timeout = TimeOut;

                        //邮件内容格式
                        _MailMessage.IsBodyHtml = true;     //邮件内容为HTML格式  


                        //发送邮件优先顺序
                        _MailMessage.Priority = System.Net.Mail.MailPriority.Normal;   //邮件发送优先级   


                        _smtp.Send(_MailMessage);     //使用发送SMTP协议的SmtpClient将电子邮件发送到SMTP邮件服务器进行传递。
                        errorInfo = string.Empty;
                        return true;
                    }
                }
            }
            catch (Exception em)
            {
                // Attachments opened above are disposed with the message when the send fails.
                errorInfo = em.Message.ToString();

                return false;

            }
        }




    }
    #endregion
}
