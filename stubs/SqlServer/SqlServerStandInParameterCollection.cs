// Stands in for SQL Server's SqlClient provider (SqlParameterCollection), handing the work on to MariaDB.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace Allerex.Stubs.SqlServer
{
    /// <summary>
    /// Holds any DbParameter (the DAL's own SqlParameter objects) as given, so OUT values land in them.
    /// Names are matched trimmed, without the leading @, ignoring case.
    /// </summary>
    public sealed class SqlServerStandInParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        internal static string Normalize(string name) => (name ?? string.Empty).Trim().TrimStart('@').Trim();

        public override int Count => items.Count;

        public override object SyncRoot => ((ICollection)items).SyncRoot;

        public override bool IsFixedSize => false;

        public override bool IsReadOnly => false;

        public override bool IsSynchronized => false;

        /// <summary>
        /// Any DbParameter is taken and null is added as it is, whereas SqlParameterCollection
        /// accepts only SqlParameter objects, throwing ArgumentNullException for null and
        /// InvalidCastException for other types, and refuses a parameter already held by another
        /// collection, which is not checked here.
        /// </summary>
        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear() => items.Clear();

        public override bool Contains(object value) => items.Contains(value as DbParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => items.GetEnumerator();

        public override int IndexOf(object value) => items.IndexOf(value as DbParameter);

        public override int IndexOf(string parameterName)
        {
            string name = Normalize(parameterName);
            return items.FindIndex(p => string.Equals(Normalize(p.ParameterName), name, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) => items.Insert(index, (DbParameter)value);

        public override void Remove(object value) => items.Remove(value as DbParameter);

        public override void RemoveAt(int index) => items.RemoveAt(index);

        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOfExisting(parameterName));

        protected override DbParameter GetParameter(int index) => items[index];

        protected override DbParameter GetParameter(string parameterName) => items[IndexOfExisting(parameterName)];

        protected override void SetParameter(int index, DbParameter value) => items[index] = value;

        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOfExisting(parameterName)] = value;

        private int IndexOfExisting(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            return index;
        }
    }
}
