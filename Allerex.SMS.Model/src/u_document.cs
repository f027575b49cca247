/*
 * Holds one document record as get/set properties, including raw file content in a byte array.
 * sortid with sortText and share with shareText are stored separately and never synced by the
 * class. Nothing is validated: spaces, objectid and docur1 may be null, and setdate reads
 * DateTime.MinValue until assigned.
 */
using System;

namespace Allerex.SMS.Model
{
    public class u_document
    {
        #region  Model
        private int _docid;
        private int _userid;
        private string _myname;
        private string _title;
        private string _descript;
        private DateTime _setdate;
        private int _sortid;
        /// <summary>
        /// Declared public, so _sortText can be read or written directly as well as through
        /// sortText, and both reach the same storage; _shareText below is the same.
        /// </summary>
        public string _sortText;
        private int _share;
        public string _shareText;
        /// <summary>
        /// The docur1 property hands back the stored array reference itself, so a caller that
        /// changes the returned array's bytes also changes this document's content.
        /// </summary>
        private byte[] _docur1;
        private decimal? _spaces;
        private int? _objectid;
        private int _objetype;
        private string  _filename;

        public int docid
        {
            set { _docid = value; }
            get { return _docid; }
        }
        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string myname
        {
            set { _myname = value; }
            get { return _myname; }
        }
        public string title
        {
            set { _title = value; }
            get { return _title; }
        }
        public string descript
        {
            set { _descript = value; }
            get { return _descript; }
        }
        public DateTime setdate
        {
            set { _setdate = value; }
            get { return _setdate; }
        }
        public int sortid
        {
            set { _sortid = value; }
            get { return _sortid; }
        }
        public string sortText
        {
            set { _sortText = value; }
            get { return _sortText; }
        }
        public int share
        {
            set { _share = value; }
            get { return _share; }
        }
        public string shareText
        {
            set { _shareText = value; }
            get { return _shareText; }
        }
        public byte[] docur1
        {
            set { _docur1 = value; }
            get { return _docur1; }
        }
        public decimal? spaces
        {
            set { _spaces = value; }
            get { return _spaces; }
        }
        public int? objectid
        {
            set { _objectid = value; }
            get { return _objectid; }
        }
        /// <summary>
        /// objetype is a plain int that reads 0 when unset, while objectid beside it is nullable
        /// and reads null.
        /// </summary>
        public int objetype
        {
            set { _objetype = value; }
            get { return _objetype; }
        }
        public string filename
        {
            set { _filename = value; }
            get { return _filename; }
        }
        #endregion Model

    }
}
