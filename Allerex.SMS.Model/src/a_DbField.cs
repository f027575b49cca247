/*
 * Describes one database field for display: an id, the field name, a second name string, a sort
 * position, a sort flag, a width and a show value. ToString returns the field name, so anything
 * that formats the object as text shows that name.
 */
namespace Allerex.SMS.Model
{
    public class a_DbField
    {
        private int dbid;
        private string fieldName;
        private string fieldChina;
        private int fieldSort;
        /// <summary>
        /// isSort is a string, not a bool, so any text value is accepted and stored as given.
        /// </summary>
        private string  isSort;
        private int filedWidth;
        private int fieldshow;

        public string _IsSort
        {
            get { return isSort; }
            set { isSort = value; }
        }

        /// <summary>
        /// Returns null when _FieldName has never been set, because fieldName has no initializer.
        /// </summary>
        public override string ToString()
        {
            return fieldName;
        }

        public int _FieldSort
        {
            get { return fieldSort; }
            set { fieldSort = value; }
        }
        public int _DbId
        {
            get { return dbid; }
            set { dbid = value; }
        }

        public string _FieldName
        {
            get { return fieldName; }
            set { fieldName = value; }
        }

        public string _FieldChina
        {
            get { return fieldChina; }
            set { fieldChina = value; }
        }

        public int _FiledWidth
        {
            get { return filedWidth; }
            set { filedWidth = value; }
        }

        public int _Fieldshow
        {
            get { return fieldshow; }
            set { fieldshow = value; }
        }
    }
}
