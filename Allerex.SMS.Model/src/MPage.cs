/*
 * Holds the settings for one paged query: current page, page size, whether to count rows, the row
 * count, a table name, a key, the columns to select, a filter, an order-by column and a boolean
 * order flag. The constructor fills every field, so a new instance asks for page 1 of 30 rows with
 * all columns and counting on. The string setters for TableName, Key, Field and Orderby trim their
 * input, while Where stores its value unchanged.
 */
using System;

namespace Allerex.SMS.Model
{
    public class MPage
    {
        public MPage()
        {
            // Defaults mean a caller that sets nothing still gets a usable request, page 1 of 30
            // rows.
            _currentPage = 1;
            _pageSize = 30;
            // Counting is on by default and Count starts at 0, so Count holds a real total only
            // once something has filled it.
            _countYesNo = true;
            _count = 0;
            _key = "";
            // "*" selects every column until Field is set to a narrower list.
            _field = "*";
            _where = "";
            _orderby = "";
            // Order starts as true; Orderby is empty, so no sort column is given by default.
            _order = true;

            _tableName = "";
            _hideField = "";
        }

        private string _hideField;
        public string HideField
        {
            get { return _hideField; }
            set { _hideField = value; }
        }
        private int _currentPage;
        public int CurrentPage
        {
            get { return _currentPage; }
            set { _currentPage = value; }
        }
        private int _pageSize;
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }
        private bool _countYesNo;
        public bool CountYesNo
        {
            get { return _countYesNo; }
            set { _countYesNo = value; }
        }
        private int _count;
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        private string _tableName;
        public string TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                // Trim is called on the incoming value, so assigning null throws
                // NullReferenceException; callers must pass a string, even an empty one.
                _tableName = value.Trim();
            }
        }
        private string _key;
        public string Key
        {
            get
            {
                return _key;
            }
            set { _key = value.Trim(); }
        }
        private string _field;
        public string Field
        {
            get
            {
                return _field;
            }
            set { _field = value.Trim(); }
        }
        private string _where;
        public string Where
        {
            get
            {
                return _where;
            }
            // Unlike the other string setters, Where keeps its value exactly as given, with no
            // Trim, and so also accepts null.
            set { _where = value; }
        }
        private string _orderby;
        public string Orderby
        {
            get
            {
                return _orderby;
            }
            set { _orderby = value.Trim(); }
        }
        private bool _order;
        public bool Order
        {
            get
            {
                return _order;
            }
            set { _order = value; }
        }
    }
}
