/*
 * Named integer status codes held in a nested enum. The values are sparse and mix negative, zero
 * and positive, so a raw code cast to Note may match no member unless it is checked with
 * Enum.IsDefined.
 */
namespace Allerex.SMS.SysOperation
{
    public class EnumNote
    {
        public enum Note
        {
            短信发送成功 = 0,
            必需参数错误 = -1,
            参数不能空 = -2,
            账号或密码不正确 = -3,
            余额不足本次发送 = -4,
            信息中含非法关键字 = -33,
            发送错误 = -5,
            发送信息失败 = 17,
            发送定时信息失败 = 18,
            客户端网络故障 = 101,
            服务器端返回错误 = 305,
            目标电话号码不符合规则 = 307,
            平台返回找不到超时的短信 = 997,
            由于客户端网络问题导致信息发送超时 = 998,
            意外错误 = -9,
            号码错误 = -11,
            号码错误0 = -12,
            号码错误1 = -13
        }
    }
}
