namespace Allerex.SMS.Model
{
    ///<summary>
    ///下拉列表项
    ///</summary>
    public class ItemModel
    {
        /// <summary>
        /// There is no parameterless constructor, so code that must create items without arguments,
        /// such as XmlSerializer, cannot build one.
        /// </summary>
        private string _Text;
        private string _Value;
        ///<summary>
        ///构造函数
        ///</summary>
        ///<param name="text">标签文本</param>
        ///<param name="value">绑定值</param>
        public ItemModel(string text, string value)
        {

            this._Text = text;
            this._Value = value;
        }

        ///<summary>
        ///标签文本
        ///</summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        ///<summary>
        ///绑定值
        ///</summary>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        ///<summary>
        ///重载ToString(),返回Text的值
        ///</summary>
        public override string ToString()
        {

            // Returns Text so controls that display items through ToString show the label. A null
            // text gives a null result.
            return this._Text;
        }
    }
}
