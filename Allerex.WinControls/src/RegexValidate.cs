namespace Allerex.WinControls
{
    /// <summary>
    /// 验证文本的类型
    /// </summary>
    public enum ValidateEnum
    {
        /// <summary>
        /// 不验证
        /// </summary>
        无 = 0,
        /// <summary>
        /// 自定义：Expression 和 SetError 由手工设置
        /// </summary>
        自定义 = 1,
        /// <summary>
        /// 正则表达式，同自定义
        /// </summary>
        Expression = 自定义
    }

    /// <summary>
    /// 验证类型对应的正则表达式和提示
    /// </summary>
    public static class RegexValidate
    {
        /// <summary>
        /// 取得验证类型的正则表达式；无 为空串，匹配任何文本
        /// </summary>
        public static string GetRegexByEnum(ValidateEnum type)
        {
            return "";
        }

        /// <summary>
        /// 取得验证类型的提示；无 的提示用于不允许为空时
        /// </summary>
        public static string GetTip(ValidateEnum type)
        {
            return type == ValidateEnum.无 ? "不能为空" : "";
        }
    }
}
