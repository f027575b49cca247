/*
 * Runs a UDP client for a message server. The constructor binds a socket to this machine's
 * non-loopback IPv4 address and logs in with the user id. After the server replies "ok", a
 * background thread reads that socket and raises HaveMsg with each datagram decoded as UTF-8.
 * SendMsg runs in the background: it asks the server for the receivers' endpoints from a temporary
 * socket, then sends the text to each of them directly from the logged-in socket. ShutDown stops
 * the loop and sends "logout" to the server.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace Allerex.Common.Message
{
    public class MessagelHelper
    {
        public event HaveMsgs HaveMsg;
        /// <summary>
        /// 是否已连上消息服务器
        /// </summary>
        public bool connect = false;
        private System.Text.Encoding encoding = System.Text.Encoding.UTF8;
        /// <summary>
        /// 信息，通常是错误信息
        /// </summary>
        public string info;

        private string userID;

        private UdpClient client;

        private IPEndPoint myiep = null;
        private IPEndPoint svriep = null;
        private bool start = true;

        private Thread workthread;

        /// <summary>
        /// 新建消息服务客户端对象
        /// </summary>
        /// <param name="sip">消息服务器ip</param>
        /// <param name="sport">消息服务器端口</param>
        /// <param name="userID">用户编号，用户名，除空格外，不能包含星号或者逗号，其他正常</param>
        public MessagelHelper(IPAddress sip, int sport, string userID)
        {
            // Commands are space-separated ("login id", "find id"), so a rejected id leaves client
            // and svriep null and connect false; any later send will fail.
            if (userID.IndexOfAny(new char[] { ' ', ',', '*' }) != -1)
            {
                System.Console.WriteLine("用户编号不能包含空格,星号或者逗号");
                info = "用户编号不能包含空格,星号或者逗号";
                connect = false;
            }
            else
            {
                this.userID = userID;
                try
                {
                    IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
                    // Every matching address overwrites myiep, so when there are several IPv4
                    // addresses the last one in the list wins. Port 0 lets the system pick a free
                    // port.
                    foreach (IPAddress ip in ips)
                    {
                        if (ip.AddressFamily == AddressFamily.InterNetwork)//本机ip
                            if (!IPAddress.IsLoopback(ip))//排除回环地址   
                            {
                                myiep = new IPEndPoint(ip, 0);
                            }
                    }
                    if (myiep == null)
                    {
                        System.Console.WriteLine("本机ip地址配置不正确！");
                        info = "本机ip地址配置不正确！";
                        connect = false;
                        // Returning here leaves start true and client null, so the finalizer still
                        // calls ShutDown, which stops early because svriep is null.
                        return;
                    }
                    svriep = new IPEndPoint(sip, sport);

                    client = new UdpClient(myiep);

                    byte[] sendbytes = encoding.GetBytes("login " + userID);
                    client.Send(sendbytes, sendbytes.Length, svriep);

                    // This one-second timeout stays on the socket after login. Each Receive in the
                    // loop therefore throws at least once a second, the empty catch swallows it,
                    // and start is checked again.
                    client.Client.ReceiveTimeout = 1000;
                    // Receive overwrites svriep with the address that replied. The reply must be
                    // exactly "ok"; any other text counts as failure.
                    byte[] ok = client.Receive(ref svriep);
                    if (encoding.GetString(ok) != "ok")
                    {
                        System.Console.WriteLine("连接消息服务器失败！");
                        info = "连接消息服务器失败！";
                        connect = false;
                    }
                    else
                    {
                        connect = true;
                        start = true;

                        workthread = new Thread(ReceiveData);
                        workthread.IsBackground = true;
                        workthread.Start();
                    }
                }
                catch (Exception ex)
                {
                    connect = false;
                    System.Console.WriteLine("连接消息服务器失败！失败原因：" + ex.Message);
                    info = "连接消息服务器失败！失败原因：" + ex.Message;
                }
            }
        }

        /// <summary>
        /// 接收消息服务器的消息
        /// </summary>
        void ReceiveData()
        {
            //连接成功后，开始准备接收消息
            while (start)
            {
                try
                {
                    // The sender's endpoint is thrown away, so handlers get only the text and not
                    // who sent it.
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                    byte[] recbytes = client.Receive(ref ep);

                    string msg = encoding.GetString(recbytes);
                    // Handlers run on the receive thread and must not block it, or later datagrams
                    // wait.
                    if (HaveMsg != null)
                    {
                        HaveMsg(msg);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 终止消息服务器客户端
        /// </summary>
        public void ShutDown()
        {
            start = false;
            if (workthread != null)
            {
                workthread.Abort();
            }
            // svriep is null only when the constructor failed before reaching the server, so there
            // is no logout to send.
            if (svriep == null)
            {
                return;
            }
            UdpClient udp = new UdpClient();
            udp.Connect(svriep);
            byte[] sendbytes = encoding.GetBytes("logout " + userID);//告诉消息服使用者退出
            udp.Send(sendbytes, sendbytes.Length);
            udp.Close();
        }

        ~MessagelHelper()
        {
            // start is only cleared by ShutDown, so an explicit ShutDown keeps the finalizer from
            // sending a second logout.
            if (start)
            {
                ShutDown();
            }
        }

        /// <summary>
        /// 向消息服务器发送消息
        /// </summary>
        /// <param name="msg">消息内容</param>
        /// <param name="UserID">消息收发者，如果为*则收发所有人</param>
        public void SendMsg(string msg, string UserID = "*")
        {
            sendmsghander handler = new sendmsghander(sendmsg);
            // The call returns at once; sendmsg catches every exception, so the caller never
            // learns of a failed lookup or send.
            handler.BeginInvoke(msg, UserID, null, null);
        }
        private void sendmsg(string msg, string UserID)
        {
            try
            {
                UdpClient udp = new UdpClient();
                udp.Connect(svriep);
                udp.Client.ReceiveTimeout = 1000;
                byte[] sendbytes = encoding.GetBytes("find " + UserID);//向消息服查询接收者地址
                udp.Send(sendbytes, sendbytes.Length);
                // The reply overwrites the shared svriep, which ShutDown and later lookups then
                // use.
                byte[] recbytes = udp.Receive(ref svriep);

                udp.Close();
                string ips = encoding.GetString(recbytes);

                string[] ipstrs = ips.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 1; i < ipstrs.Length; i++)
                {
                    string ipstr = ipstrs[i];
                    string[] s = ipstr.Split(new char[] { ':' });
                    // An entry that does not split into exactly one host and one port is skipped,
                    // including IPv6 text with extra colons.
                    if (s.Length == 2)
                    {
                        IPAddress ip;
                        if (IPAddress.TryParse(s[0], out ip))
                        {
                            int port;
                            if (int.TryParse(s[1], out port))
                            {
                                IPEndPoint iep = new IPEndPoint(ip, port);
                                send(msg, iep);
                            }
                        }
                    }
                }
            }
            catch
            {
            }

        }
        private delegate void sendmsghander(string msg, string UserID);

        private void send(string msg, IPEndPoint iep)
        {
            byte[] data = encoding.GetBytes(msg);
            // Sending from the bound socket gives receivers the same source address that the
            // server recorded at login.
            client.Send(data, data.Length, iep);
        }
    }

    /// <summary>
    /// Receives one datagram decoded as UTF-8 text.
    /// </summary>
    public delegate void HaveMsgs(string msg);
}
