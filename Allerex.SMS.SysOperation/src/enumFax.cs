namespace Allerex.SMS.SysOperation
{
    /// <summary>
    /// 传真服务返回值
    /// </summary>
    public class enumFax
    {
        /// <summary>
        /// Fax service return codes; 8 is not an error but means no data received, and the rest are
        /// failures.
        /// </summary>
        public enum Fax
        {
            /// <summary>
            /// 0 means unknown error here, not success, unlike Note.
            /// </summary>
            未知错误 = 0,   //错误
            当前账号余额不足 = 1,   //错误
            当前用户ID错误 = 2,     //错误
            当前密码错误 = 3,       //错误
            参数不够或参数内容的类型错误 = 4,   //错误
            手机号码格式不对 = 5,   //错误
            短信内容编码不对 = 6,   //错误
            短信内容含有敏感字符 = 7,   //错误
            无接收数据 = 8,       //用于接收命令
            系统维护中 = 9,        //错误
            手机号码数量超长 = 10,   //错误
            短信内容超长 = 11,       //错误
            其它错误 = 12,        //错误
            文件传输错误 = 13     //错误
        }
    }
}
