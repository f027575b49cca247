using System;
using System.Windows.Forms;

namespace SeatHost
{
    internal static class Program
    {
        /// <summary>
        /// SeatHost [server ip] [server port] [channel] [DN] [ACD group]; the employee number is the DN.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            string ip = args.Length > 0 ? args[0] : "127.0.0.1";
            string port = args.Length > 1 ? args[1] : "9400";
            int ch = args.Length > 2 ? int.Parse(args[2]) : 5;
            string dn = args.Length > 3 ? args[3] : "8001";
            int acdNo = args.Length > 4 ? int.Parse(args[4]) : 1;
            Application.Run(new SeatForm("ip:" + ip + " port:" + port, ch, "seat" + ch, dn, acdNo, dn, "座席" + ch));
        }
    }
}
