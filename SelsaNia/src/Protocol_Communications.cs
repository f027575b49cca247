/*
 * Holds the state shared by the other parts of this component. That state is the message helper
 * created by StartListen, the URL and user ID it connects with, and the seat channel ch, which
 * every command carries and replies are matched against. It also includes isLogin, ChState and
 * AgentStatus, which GetMsg updates.
 */
using Allerex.Common.Message;

namespace SelsaNia
{
    /// <summary>
    /// PROTOCOL库
    /// </summary>
    public partial class Protocol_Communications : System.ComponentModel.Component
    {
        /// <summary>
        /// Stays null until StartListen creates it.
        /// </summary>
        private MessagelHelper _PROTOCOL = null;

        #region 属性
        private string _URL;
        public string URL
        {
            set
            {
                _URL = value;
            }
            get
            {
                return _URL;
            }
        }

        private string _userID;
        public string userID
        {
            set
            {
                _userID = value;
            }
            get
            {
                return _userID;
            }
        }
        private int _ch;
        public int ch
        {
            set
            {
                _ch = value;
            }
            get
            {
                return _ch;
            }
        }

        private bool _isLogin;
        public bool isLogin
        { get { return _isLogin; } set { _isLogin = value; } }

        private ChState _chState;
        public ChState ChState
        { get { return _chState; } set { _chState = value; } }

        private AgentStatus _agentStatus;
        public AgentStatus AgentStatus
        { get { return _agentStatus; } set { _agentStatus = value; } }
        #endregion

        #region 构造函数
        public Protocol_Communications()
        {
            InitializeComponent();
        }

        public Protocol_Communications(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();

            // Only this constructor starts ChState at S_CALL_STANDBY; the parameterless one leaves
            // the enum's default value.
            this.ChState = ChState.S_CALL_STANDBY;
        }
        #endregion
    }
}
