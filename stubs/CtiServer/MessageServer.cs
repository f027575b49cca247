// Stands in for the UDP message server that Allerex.Common.Message.MessagelHelper logs in to:
// "login <user>" is answered "ok" from the listening port, "find <user>|*" with "<count>|ip:port|...",
// and "logout <user>" forgets the user. Message content never passes through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CtiServer
{
    public class MessageServer
    {
        private readonly UdpClient socket;
        private readonly Dictionary<string, IPEndPoint> users = new Dictionary<string, IPEndPoint>();

        public MessageServer(int port)
        {
            socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(Run) { IsBackground = true }.Start();
        }

        public IPEndPoint EndPoint
        {
            get { return (IPEndPoint)socket.Client.LocalEndPoint; }
        }

        public static Action<string> Log = delegate { };

        /// <summary>The next datagram on socket as text, with its sender; null once the socket is closed.</summary>
        internal static string Receive(UdpClient socket, out IPEndPoint from)
        {
            while (true)
            {
                from = new IPEndPoint(IPAddress.Any, 0);
                try
                {
                    return Encoding.UTF8.GetString(socket.Receive(ref from));
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                    return null;
                }
            }
        }

        private void Run()
        {
            while (true)
            {
                IPEndPoint from;
                string text = MessageServer.Receive(socket, out from);
                if (text == null)
                    return;
                int space = text.IndexOf(' ');
                string verb = space < 0 ? text : text.Substring(0, space);
                string user = space < 0 ? string.Empty : text.Substring(space + 1);
                string reply = null;
                lock (users)
                {
                    switch (verb)
                    {
                        case "login":
                            users[user] = from;
                            reply = "ok";
                            break;
                        case "find":
                            string[] found = users.Where(u => user == "*" || u.Key == user)
                                .Select(u => u.Value.Address + ":" + u.Value.Port).ToArray();
                            reply = found.Length + "|" + string.Join("|", found);
                            break;
                        case "logout":
                            users.Remove(user);
                            break;
                    }
                }
                Log("MSG " + from + " " + text + (reply == null ? "" : " -> " + reply));
                if (reply != null)
                {
                    byte[] data = Encoding.UTF8.GetBytes(reply);
                    socket.Send(data, data.Length, from);
                }
            }
        }

        public void Close()
        {
            socket.Close();
        }
    }
}
