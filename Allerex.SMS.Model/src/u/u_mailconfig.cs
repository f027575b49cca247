/*
 * Mail settings holder whose constructor fills defaults: an empty Email, a TimeOut of 10, a fixed
 * default username string and a daynum of 20.
 */
namespace Allerex.SMS.Model.u
{
    public class u_mailconfig
    {
        public u_mailconfig()
        {
            // Email starts empty rather than null, so string operations on a new instance do not
            // throw.
            Email = string.Empty;
            // The constructor assigns through the properties, so these values also pass through
            // the setters.
            TimeOut = 10;
            username = "未知";
            daynum = 20;
        }
        private string _Email;

        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }
        private int _TimeOut;

        public int TimeOut
        {
            get { return _TimeOut; }
            set { _TimeOut = value; }
        }
        private string _username;

        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        /// <summary>
        /// daynum starts at 20; its setter accepts any int, including 0 or negatives.
        /// </summary>
        private int _daynum;

        public int daynum
        {
            get { return _daynum; }
            set { _daynum = value; }
        }

    }
}
