using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Allerex.Common.Message;
using CtiServer;
using SeatHost;
using SelsaNia;
using Xunit;

namespace Allerex.Tests.Cti
{
    /// <summary>
    /// The message and CTI server stand-ins on a free 127.0.0.1 port, and the clients a test opens, shut down at
    /// the end. MessagelHelper binds to the host's non-loopback IPv4 address, so these tests run in the private
    /// network namespace (10.77.0.1), and the seat forms need a display (xvfb-run).
    /// </summary>
    public sealed class CtiRig : IDisposable
    {
        public readonly MessageServer Server = new MessageServer(0);
        public readonly CallCentre Cti;
        private readonly List<Action> shutDowns = new List<Action>();

        public CtiRig()
        {
            Cti = new CallCentre(Server.EndPoint, 8);
        }

        public string Url
        {
            get { return "ip:127.0.0.1 port:" + Server.EndPoint.Port; }
        }

        public MessagelHelper Helper(string userID)
        {
            MessagelHelper helper = new MessagelHelper(IPAddress.Loopback, Server.EndPoint.Port, userID);
            shutDowns.Add(helper.ShutDown);
            return helper;
        }

        public Protocol_Communications Connect(int ch)
        {
            Protocol_Communications pc = new Protocol_Communications();
            shutDowns.Add(pc.ShutDown);
            pc.ConnectMsg(ch, Url, "seat" + ch);
            return pc;
        }

        public Protocol_Communications SignIn(int ch, string dn)
        {
            Protocol_Communications pc = Connect(ch);
            pc.LogIn(dn, 1, 1, 0);
            WaitFor(() => pc.isLogin);
            return pc;
        }

        /// <summary>
        /// The example host's form for seat ch, shown, and signed in with its 签入 button when signIn.
        /// </summary>
        public SeatForm Seat(int ch, string dn, bool signIn = true)
        {
            SeatForm form = new SeatForm(Url, ch, "seat" + ch, dn, 1, dn, "座席" + ch);
            shutDowns.Add(form.Close);
            form.Show();
            if (signIn)
            {
                Click(form, "btn_in");
                WaitFor(() => form.Seat.LineState == "空闲" && form.Protocol.isLogin);
            }
            return form;
        }

        /// <summary>
        /// The message server's answer to "find user".
        /// </summary>
        public string Find(string user)
        {
            using (UdpClient udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = 2000;
                byte[] data = Encoding.UTF8.GetBytes("find " + user);
                udp.Send(data, data.Length, Server.EndPoint);
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                return Encoding.UTF8.GetString(udp.Receive(ref from));
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Clicks an enabled button of the seat control (whichever tab it is on).
        /// </summary>
        public static void Click(SeatForm form, string button)
        {
            Button b = Field<Button>(form.Seat, button);
            Assert.True(b.Enabled, button + " is disabled");
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Pumps the UI thread until condition holds, 5 s at most.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Pumps the UI thread for a while, for what must not happen.
        /// </summary>
        public static void Settle()
        {
            DateTime end = DateTime.Now.AddMilliseconds(500);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            foreach (Action shutDown in shutDowns)
                shutDown();
            Cti.Close();
            Server.Close();
        }
    }
}
