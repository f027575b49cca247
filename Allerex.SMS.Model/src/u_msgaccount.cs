/*
 * Holds one message account bound to a user: the account string, a nullable msgsum, an isopen
 * flag, a backs string, a comType value, a sendnum value and an accountid. Marked Serializable, so
 * its private fields form its serialized shape. Nothing here changes msgsum or sendnum by itself.
 */
using System;
namespace Allerex.SMS.Model
{

    /// <summary>
    /// u_msgaccount:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class u_msgaccount
    {
        private int _mcid;
        private int _userid;
        private string _account;
        /// <summary>
        /// msgsum is nullable, so an account with no total reads null. For example, msgsum + 5
        /// stays null unless HasValue is checked first.
        /// </summary>
        private int? _msgsum;
        private bool _isopen;
        private string _backs;
        private int _comType;
        private int _sendnum;
        private int _accountid;

        public int mcid
        {
            set { _mcid = value; }
            get { return _mcid; }
        }

        public int userid
        {
            set { _userid = value; }
            get { return _userid; }
        }

        public string account
        {
            set { _account = value; }
            get { return _account; }
        }

        public int? msgsum
        {
            set { _msgsum = value; }
            get { return _msgsum; }
        }

        public bool isopen
        {
            set { _isopen = value; }
            get { return _isopen; }
        }

        public string backs
        {
            set { _backs = value; }
            get { return _backs; }
        }

        public int comType
        {
            get => this._comType;
            set => this._comType = value;
        }

        public int sendnum
        {
            get => this._sendnum;
            set => this._sendnum = value;
        }

        public int accountid
        {
            get => this._accountid;
            set => this._accountid = value;
        }

    }
}
