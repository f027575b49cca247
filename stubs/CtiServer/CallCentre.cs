// Stands in for the call-centre (CTI) server behind SelsaNia.Protocol_Communications. It logs in to the
// message server as the client "CTI", receives the seat commands "C|code|ch|..." that every seat sends to all
// clients, and answers each, to the socket it came from (the seat's registered one), with the reply and events
// that Protocol_Communications parses, computed from the command's fields and the calls it keeps on its lines.
// Command(...) plays the telephone side: a lifted handset, an inbound call, the far end hanging up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TelvoTor;

namespace CtiServer
{
    public class CallCentre
    {
        private class Seat
        {
            public int Ch;
            public string DN;
            public string Group;
            public IPEndPoint EndPoint;
            public bool Busy;
            public Call Call;
            public string MsgID = string.Empty;
        }

        private class Call
        {
            public string RecordID;
            public int LineCh;
            public string CallerNo;
            public string CalledNo;
            public bool Inbound;
            public DateTime Begin = DateTime.Now;
            public DateTime? Talk;
            public string TransOutDN = string.Empty;
        }

        /// <summary>
        /// Reply code for each command code that has one (PC3 Operation).
        /// </summary>
        private static readonly Dictionary<int, int> Replies = new Dictionary<int, int>
        {
            { 25, 109 }, { 26, 110 }, { 27, 111 }, { 28, 112 }, { 29, 108 }, { 30, 113 }, { 31, 114 },
            { 32, 115 }, { 33, 116 }, { 35, 124 }, { 36, 118 }, { 37, 119 }
        };

        private const int FirstLine = 100;
        private readonly int lines;
        private readonly UdpClient socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
        private readonly IPEndPoint server;
        private readonly Dictionary<int, Seat> seats = new Dictionary<int, Seat>();
        private int next = 1000;

        /// <summary>
        /// Registers with the message server at server as "CTI" and serves lines outer lines.
        /// </summary>
        public CallCentre(IPEndPoint server, int lines)
        {
            this.server = server;
            this.lines = lines;
            byte[] login = Encoding.UTF8.GetBytes("login CTI");
            socket.Send(login, login.Length, server);
            socket.Client.ReceiveTimeout = 1000;
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            if (Encoding.UTF8.GetString(socket.Receive(ref from)) != "ok")
                throw new InvalidOperationException("message server refused CTI");
            socket.Client.ReceiveTimeout = 0;
            new Thread(Run) { IsBackground = true }.Start();
        }

        private void Run()
        {
            while (true)
            {
                IPEndPoint from;
                string text = MessageServer.Receive(socket, out from);
                if (text == null)
                    return;
                // Text messages between seats (128|...) reach this client too; they are not for the CTI.
                if (!text.StartsWith("C|"))
                    continue;
                MessageServer.Log("CTI <- " + from + " " + text);
                try
                {
                    lock (seats)
                        Handle(text.Split('|'), from);
                }
                catch (Exception ex)
                {
                    MessageServer.Log("CTI bad command: " + ex.Message);
                }
            }
        }

        private void Handle(string[] f, IPEndPoint from)
        {
            int code = int.Parse(f[1]);
            int ch = int.Parse(f[2]);
            Seat seat;
            seats.TryGetValue(ch, out seat);
            switch (code)
            {
                case 23:
                    Dial(seat, f[3], f[4]);
                    return;
                case 34:
                    seat = seats[ch] = new Seat { Ch = ch, DN = f[3], Group = f[4], EndPoint = from };
                    Send(from, "117|" + ch + "|0|");
                    // The seat opens its gate for other messages only after it has handled the 117.
                    Thread.Sleep(200);
                    Status(seat, (int)ChStatus.签入);
                    return;
                case 38:
                    // lines, signed-in seats, free lines, lines in use
                    int used = seats.Values.Count(s => s.Call != null);
                    Send(from, "121|" + lines + "|" + seats.Count + "|" + (lines - used) + "|" + used);
                    return;
                case 40:
                    Send(from, "122|" + string.Join(";", seats.Values.GroupBy(s => s.Group)
                        .Select(g => g.Key + ":" + string.Join(",", g.Select(s => s.DN)))));
                    return;
                case 59:
                    Send(from, "129|" + string.Join(";", seats.Values.Where(s => s.Call != null)
                        .Select(s => s.Call.LineCh + ":" + s.Ch + ":" + (s.Call.Talk == null ? ChStateChinese.振铃 : ChStateChinese.通话))));
                    return;
                case 61:
                    Send(from, "130|" + string.Join(";", seats.Values.Select(s => s.Ch + ":" + s.DN + ":" + SeatState(s))));
                    return;
            }
            // 39, 47 and 49 (parameters, channel release) have no reply.
            if (!Replies.ContainsKey(code))
                return;

            string error = seat == null ? "通道未签入" : null;
            Seat target = null;
            switch (code)
            {
                case 25:
                case 26:
                case 32:
                case 33:
                    if (error == null && seat.Call == null)
                        error = "通道无通话";
                    break;
                case 28:
                case 29:
                case 30:
                case 31:
                    target = seats.Values.FirstOrDefault(s => s.DN == f[3] && s.Call != null);
                    if (error == null && target == null)
                        error = "工号无通话";
                    break;
                case 37:
                    target = seats.Values.FirstOrDefault(s => s.Call != null && s.Call.Talk == null);
                    if (error == null && target == null)
                        error = "无振铃电话";
                    break;
            }
            if (error == null && (code == 30 || code == 37) && seat.Call != null)
                error = "通道正忙";

            int flag = 1;
            if (code == 25 || code == 26)
                flag = f[3] == "9" ? 0 : 1;
            else if (code == 28 || code == 29)
                flag = int.Parse(f[4]);
            else if (code == 27 || code == 32 || code == 33 || code == 36)
                flag = int.Parse(f[3]);
            bool hasFlag = code != 30 && code != 31 && code != 35 && code != 37;
            Send(from, Replies[code] + "|" + ch + "|" + (error == null ? 0 : -1) + "|" + (hasFlag ? flag + "|" : "") + error);
            if (error != null)
                return;

            switch (code)
            {
                case 25:
                    seat.Call.TransOutDN = flag == 1 ? f[3] : string.Empty;
                    break;
                case 27:
                    seat.Busy = flag == 1;
                    break;
                case 30:
                case 37:
                    seat.Call = target.Call;
                    target.Call = null;
                    Hook(target, ChStateChinese.空闲);
                    if (seat.Call.Talk == null)
                        Answer(seat);
                    else
                        Hook(seat, ChStateChinese.通话);
                    break;
                case 31:
                    // End frees the line and idles the target's channel.
                    End(target, 1);
                    break;
                case 33:
                    Hook(seat, flag == 1 ? ChStateChinese.挂起 : ChStateChinese.通话);
                    break;
                case 35:
                    seats.Remove(ch);
                    break;
                case 36:
                    if (seat.Call != null)
                        End(seat, 0);
                    else
                        Hook(seat, ChStateChinese.空闲);
                    break;
            }
            // The agent status codes are the command codes, the cancelling ones negative (ChStatus).
            Status(seat, flag == 0 ? -code : code);
        }

        private void Dial(Seat seat, string callerNo, string calledNo)
        {
            if (seat == null || seat.Call != null)
                return;
            int line = FreeLine();
            if (line < 0)
            {
                Send(seat.EndPoint, "127|1|无空闲外线");
                return;
            }
            Call c = seat.Call = new Call
            {
                RecordID = NewRecordID(), LineCh = line, CallerNo = callerNo == string.Empty ? seat.DN : callerNo,
                CalledNo = calledNo, Talk = DateTime.Now
            };
            // 125 carries the called channel before the calling one.
            Send(seat.EndPoint, "125|" + c.RecordID + "|" + c.CallerNo + "|" + calledNo + "|" + line + "|" + seat.Ch + "|1|" + Now() + "|" + Now());
            Hook(seat, ChStateChinese.通话);
            Send(seat.EndPoint, "103|" + c.RecordID + "|" + RecFile(c) + "|" + c.CallerNo + "|" + calledNo + "|" + seat.Ch + "|" + line + "|1|" + Now() + "|" + seat.DN + "|" + calledNo);
            Status(seat, (int)ChStatus.拨号);
        }

        private void Answer(Seat seat)
        {
            Call c = seat.Call;
            c.Talk = DateTime.Now;
            Hook(seat, ChStateChinese.通话);
            Send(seat.EndPoint, "100|" + c.RecordID + "|" + RecFile(c) + "|" + c.CallerNo + "|" + c.CalledNo + "|" + c.LineCh + "|" + seat.Ch + "|0|" + Now() + "|" + seat.DN + "|" + c.Begin.ToString("yyyy-MM-dd HH:mm:ss"));
            Status(seat, (int)ChStatus.通话);
        }

        private void End(Seat seat, int forceOnhook)
        {
            Call c = seat.Call;
            seat.Call = null;
            int duration = c.Talk == null ? 0 : (int)(DateTime.Now - c.Talk.Value).TotalSeconds;
            int inbound = c.Inbound ? 1 : 0;
            Send(seat.EndPoint, "104|" + c.RecordID + "|" + Now() + "|" + duration + "|1|" + inbound + "|" + inbound + "|" + (c.Inbound ? seat.Group : string.Empty) + "|" + c.TransOutDN + "|" + forceOnhook);
            // The freed line puts the channel back to idle.
            Hook(seat, ChStateChinese.空闲);
        }

        /// <summary>
        /// The telephone side, one line: "offhook ch" lifts the seat's handset (answering a ringing call),
        /// "ring callerNo [calledNo]" brings an inbound call through the queue to the first free seat,
        /// "hangup ch" is the far end hanging up the seat's call.
        /// </summary>
        public string Command(string line)
        {
            string[] a = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (a.Length < 2)
                return "offhook <ch> | ring <callerNo> [calledNo] | hangup <ch>";
            lock (seats)
            {
                Seat seat;
                int ch;
                int.TryParse(a[1], out ch);
                if (a[0] == "ring")
                {
                    int lineCh = FreeLine();
                    seat = seats.Values.FirstOrDefault(s => !s.Busy && s.Call == null);
                    if (lineCh < 0 || seat == null)
                        return "no free line or seat";
                    Call c = new Call { RecordID = NewRecordID(), LineCh = lineCh, CallerNo = a[1], CalledNo = a.Length > 2 ? a[2] : string.Empty, Inbound = true };
                    string begin = c.Begin.ToString("yyyy-MM-dd HH:mm:ss");
                    SendAll("123|" + lineCh + "|" + c.RecordID + "|" + c.CallerNo + "|" + c.CalledNo + "|" + begin);
                    SendAll("101|" + c.RecordID + "|" + lineCh + "|" + seat.Ch + "|" + c.CallerNo + "|" + c.CalledNo + "|1|" + seat.Group + "|" + Now() + "|" + begin);
                    SendAll("102|" + c.RecordID + "|" + Now() + "|" + (int)(DateTime.Now - c.Begin).TotalSeconds + "|1|" + seat.DN + "|" + seat.Group + "|" + c.CallerNo + "|0");
                    seat.Call = c;
                    Send(seat.EndPoint, "105|" + c.RecordID + "|1|" + seat.DN + "|" + c.CallerNo + "|" + c.CalledNo + "|" + lineCh + "|" + seat.Ch + "|");
                    Hook(seat, ChStateChinese.振铃);
                    return "ringing at " + seat.Ch;
                }
                if (!seats.TryGetValue(ch, out seat))
                    return "channel not signed in";
                if (a[0] == "offhook" && seat.Call == null)
                    Hook(seat, ChStateChinese.摘机);
                else if (a[0] == "offhook" && seat.Call.Talk == null)
                    Answer(seat);
                else if (a[0] == "hangup" && seat.Call != null)
                    End(seat, 0);
                else
                    return "nothing to do";
                return "ok";
            }
        }

        private string SeatState(Seat s)
        {
            if (s.Call != null)
                return (s.Call.Talk == null ? ChStateChinese.振铃 : ChStateChinese.通话).ToString();
            return s.Busy ? ChStatus.示忙.ToString() : ChStateChinese.空闲.ToString();
        }

        private int FreeLine()
        {
            for (int line = FirstLine; line < FirstLine + lines; line++)
                if (!seats.Values.Any(s => s.Call != null && s.Call.LineCh == line))
                    return line;
            return -1;
        }

        private string NewRecordID()
        {
            return DateTime.Now.ToString("yyyyMMdd") + next++;
        }

        private static string RecFile(Call c)
        {
            return "rec/" + c.RecordID + ".wav";
        }

        private static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void Hook(Seat seat, ChStateChinese state)
        {
            Send(seat.EndPoint, "106|" + (seat.Call == null ? string.Empty : seat.Call.RecordID) + "|" + seat.Ch + "|" + seat.DN + "|" + (int)state);
        }

        private void Status(Seat seat, int status)
        {
            string old = seat.MsgID;
            seat.MsgID = (next++).ToString();
            Send(seat.EndPoint, "107|" + seat.MsgID + "|" + (seat.Call == null ? string.Empty : seat.Call.RecordID) + "|" + seat.Ch + "|" + seat.DN + "|" + status + "|" + old + "|" + seat.DN);
        }

        private void SendAll(string text)
        {
            foreach (Seat seat in seats.Values)
                Send(seat.EndPoint, text);
        }

        private void Send(IPEndPoint to, string text)
        {
            MessageServer.Log("CTI -> " + to + " " + text);
            byte[] data = Encoding.UTF8.GetBytes(text);
            socket.Send(data, data.Length, to);
        }

        public void Close()
        {
            byte[] logout = Encoding.UTF8.GetBytes("logout CTI");
            socket.Send(logout, logout.Length, server);
            socket.Close();
        }
    }
}
