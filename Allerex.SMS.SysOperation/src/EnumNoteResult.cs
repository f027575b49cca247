/*
 * Nested enum of named result codes with sparse values; 1, 8 and 0 are the only non-negative ones,
 * so an unlisted integer cast to it has no name.
 */
namespace Allerex.SMS.SysOperation
{
    /// <summary>
    /// 返回值
    /// </summary>
    public class EnumNoteResult
    {
        public enum NoteResult
        {
            发送成功 = 1,
            访问数据库写入数据错误 = -1,
            内容包含不合法文 = -4,
            登录账户错误 = -5,
            手机号码不合法黑名单 = -9,
            号码太长不能超过100条一次提交 = -10,
            内容太长 = -11,
            余额不足 = -13,
            子号号不正确 = -14,
            参数不全 = -999,
            黑名单号码 = 8,
            未知错误 = 0
        }
    }
}
