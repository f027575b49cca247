namespace Allerex.Common.Functions
{
    /// <summary>
    /// 下拉框绑定
    /// </summary>
    public class BindComBoBox
    {
        /// <summary>
        /// 按文本还是按值选择
        /// </summary>
        public enum SelectType
        {
            /// <summary>
            /// 文本
            /// </summary>
            Text,
            /// <summary>
            /// 值
            /// </summary>
            Value
        }
    }
}
