/*
 * Two enums: ReadyState, whose values 0 to 4 run from uninitialized to complete, and
 * SelectionType, for a text, control or empty selection.
 */
using System.Windows.Forms;

namespace Allerex.SMS.Win.mycontrol
{
    #region Browser

    /// <summary>
    /// ReadyState 的摘要说明。
    /// </summary>
    public enum ReadyState
    {
        Uninitialized = 0,
        Loading = 1,
        Loaded = 2,
        Interactive = 3,
        Complete = 4
    }
    /// <summary>
    /// 选择的类型 Text、Control、None
    /// </summary>
    public enum SelectionType
    {
        Text,
        Control,
        None
    }
    #endregion
}
