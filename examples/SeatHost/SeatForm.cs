using System;
using System.Windows.Forms;
using SelsaNia;

namespace SeatHost
{
    /// <summary>
    /// The shortest host for the seat control: connect the protocol component to the message server, then
    /// the control with its seat data; the text messages for this employee go to the control; sign out and
    /// shut down on close.
    /// </summary>
    public class SeatForm : Form
    {
        public readonly Protocol_Communications Protocol = new Protocol_Communications();

        public readonly SeatCallH Seat = new SeatCallH();

        public SeatForm(string url, int ch, string userID, string dn, int acdNo, string employeesNo, string seatName)
        {
            this.Text = seatName + " " + dn;
            this.Width = 960;
            this.Height = 200;
            this.Protocol.MsgInfoEvent += Console.WriteLine;
            this.Protocol.OnErrorMsgEvent += msg => this.Seat.SetNoticeMsg(msg, false);
            this.Protocol.ConnectMsg(ch, url, userID);

            this.Seat.Dock = DockStyle.Fill;
            this.Seat.DN = dn;
            this.Seat.AcdNo = acdNo;
            this.Seat.EmployeesNo = employeesNo;
            this.Seat.SeatName = seatName;
            this.Controls.Add(this.Seat);
            this.Seat.TelvoTor = this.Protocol;

            // Text messages come as "3^sender^target^text"; target -1 is everybody.
            this.Protocol.ReceivedMessageEvent += (workno, msg) =>
            {
                string[] parts = msg.Split('^');
                if (parts.Length == 4 && (parts[2] == "-1" || parts[2] == this.Seat.EmployeesNo) && this.Seat.IsHandleCreated)
                    this.Seat.BeginInvoke((Action)(() => this.Seat.LoadInTimeMsg(parts[1] + ": " + parts[3] + Environment.NewLine)));
            };
            this.Protocol.LineRingEvent += (sender, e) =>
            {
                if (this.Seat.IsHandleCreated)
                    this.Seat.BeginInvoke((Action)(() => this.Seat.SetNoticeMsg("来电 " + e.callerNo, true)));
            };
            this.FormClosing += (sender, e) =>
            {
                this.Protocol.LogOut();
                this.Protocol.ShutDown();
            };
        }
    }
}
