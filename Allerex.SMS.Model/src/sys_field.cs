/*
 * Holds one field-description record, each private field declared next to the property that wraps
 * it, with no logic beyond get and set. Some property names use mixed case (fieldID, columnName,
 * columnType, columnText, columnWidth, columnShow, valueType) while the backing fields are all
 * lower case. Anything that addresses these members by name must use the property spelling.
 */
namespace Allerex.SMS.Model
{
    /// <summary>
    /// sys_field:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class sys_field
    {
        public sys_field()
        { }
        #region Model
        private int _fieldid;
        public int fieldID
        {
            set { _fieldid = value; }
            get { return _fieldid; }
        }

        private bool _isfield;
        public bool isfield
        {
            set { _isfield = value; }
            get { return _isfield; }
        }

        private int _orderbyid;
        public int orderbyid
        {
            set { _orderbyid = value; }
            get { return _orderbyid; }
        }

        private string _remark;
        public string remark
        {
            set { _remark = value; }
            get { return _remark; }
        }

        private string _tablename;
        public string tablename
        {
            set { _tablename = value; }
            get { return _tablename; }
        }

        private int _tableid;
        public int tableid
        {
            set { _tableid = value; }
            get { return _tableid; }
        }
        private string _columnname;
        public string columnName
        {
            set { _columnname = value; }
            get { return _columnname; }
        }
        /// <summary>
        /// columnType, columnShow and valueType are stored as bare ints with no range defined here,
        /// so any int is accepted, including 0 from an unassigned instance.
        /// </summary>
        private int _columntype;
        public int columnType
        {
            set { _columntype = value; }
            get { return _columntype; }
        }
        private string _columntext;
        public string columnText
        {
            set { _columntext = value; }
            get { return _columntext; }
        }
        /// <summary>
        /// columnWidth is a plain int, so an unassigned instance reports a width of 0.
        /// </summary>
        private int _columnwidth;
        public int columnWidth
        {
            set { _columnwidth = value; }
            get { return _columnwidth; }
        }
        private int _columnshow;
        public int columnShow
        {
            set { _columnshow = value; }
            get { return _columnshow; }
        }
        private int _valuetype;
        public int valueType
        {
            set { _valuetype = value; }
            get { return _valuetype; }
        }
        #endregion Model
    }
}
