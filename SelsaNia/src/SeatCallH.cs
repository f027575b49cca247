/*
 * Builds a telephony agent toolbar that turns button clicks into requests on a
 * Protocol_Communications object and turns that object's events back into label text, icons,
 * button states and a call timer. The object is attached through the TelvoTor setter, which copies
 * its channel and subscribes eleven handlers. Each subscribed handler with a body reposts its
 * arguments to the UI thread with BeginInvoke, and the hook-state, agent-status, call-in and
 * call-out methods then drop events for other channels. Button handlers flip their own pair of
 * buttons at once, while OnHookStateChanged later resets the wider button set for each line state.
 * timer1 runs from a connected call until idle or a successful hang-up reply, and it feeds
 * TalkDuration.
 */
using SelsaNia.Properties;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelvoTor;


namespace SelsaNia
{
	/// <summary>
	/// Toolbar control for one agent seat. TelvoTor must be assigned before any button is used,
	/// because every handler calls into protocol_Communications1 and subscribes to its events
	/// there. Protocol events are re-posted to the UI thread with BeginInvoke, so the control's
	/// handle must exist when they arrive.
	/// </summary>
	public class SeatCallH : Control
	{
		/// <summary>
		/// Each private delegate has the same signature as one UI-side method, so the matching
		/// protocol handler can wrap that method and pass it to BeginInvoke with an object[] of
		/// arguments in the same order.
		/// </summary>
		private delegate void DelAgentStatus(OnAgentStatusChanged e);

		private delegate void DelCallOutContent(CalloutContent e);

		private delegate void DelCallinContentEvent(CallinContent e);

		private delegate void DelEndCallContent(EndCallContent e);

		private delegate void DelHookState(OnHookStateChanged e);

		private delegate void DelOnLogInEvent(int result, string error);

		private delegate void DelOnSeatHangonEvent(int result, int flag, string error);

		private delegate void DelOnSetDisturbEvent(int result, int flag, string error);

		private delegate void DelOnSetHoldEvent(int result, int flag, string error);

		private delegate void DelSeatLogOutEvent(int result, string error);

		/// <summary>
		/// Passed as the second argument of LogIn in btn_in_Click.
		/// </summary>
		private int acdNo;

		private bool callRight;

		private bool busyFreeRight;

		/// <summary>
		/// Read in the Cs_Confer branch before btn_baochi is enabled. silenceRight, threeTalkRight
		/// and turnCallRight gate btn_client, btn_startthree and btn_turncall in the same way, so
		/// clearing one keeps its button disabled on every later connected call.
		/// </summary>
		private bool holdResumeRight;

		private bool silenceRight;

		private bool threeTalkRight;

		private bool turnCallRight;

		private bool sendMsgRight;

		/// <summary>
		/// Used as the sender field of every message built by btn_send_Click, so it has to be set
		/// before Send is pressed.
		/// </summary>
		private string employeesNo;

		private Nullable<DateTime> talkPick;

		/// <summary>
		/// Written by CallOutContent and compared in EndCallContent to decide whether an
		/// end-of-call record belongs to this seat.
		/// </summary>
		private string recordID;

		/// <summary>
		/// Holds the recording file name from the latest call-in or call-out content event for this
		/// channel. Whichever of those two events arrives last wins.
		/// </summary>
		private string recName;

		/// <summary>
		/// Copied from EndCallContent.ForceOnhook only when the ending call's RecordID matches.
		/// </summary>
		private int forehook;

		/// <summary>
		/// Refreshed from lbltime on every timer tick, so it holds the formatted "hh:mm:ss" text
		/// rather than a number.
		/// </summary>
		private string talkDuration;

		/// <summary>
		/// Local copy of the channel. It is written back to the protocol object only in
		/// btn_in_Click.
		/// </summary>
		private int channel;

		/// <summary>
		/// Elapsed-call counter behind lbltime. It is null between calls, so the first tick after a
		/// reset creates a new one.
		/// </summary>
		private Time _times = null;

		private DevComponents.DotNetBar.PanelEx panelEx1;

		private System.Windows.Forms.Label lb_login;

		private System.Windows.Forms.Label lbltime;

		private System.Windows.Forms.PictureBox pic_line;

		private System.Windows.Forms.Label lblstate;

		private System.Windows.Forms.PictureBox pic_seat;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label lblStatus;

		private System.Windows.Forms.Label lbl_Mode;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.Label lb_DN;

		private System.Windows.Forms.Label label3;

		/// <summary>
		/// Every status and error notice in this class goes through its show method, apart from the
		/// MessageBox prompts in btn_send_Click.
		/// </summary>
		private lbltimer lbltimer1;

		private DevComponents.DotNetBar.TabControl tabControl1;

		private TabControlPanel tabControlPanel9;

		private ButtonX btn_out;

		private ButtonX btn_in;

		private TabItem tabItem1;

		private TabControlPanel tabControlPanel5;

		private ButtonX btn_send;

		private TextBoxX rich_content;

		private TextBoxX txt_agentid;

		private TextBoxX txt_sendcont;

		private System.Windows.Forms.GroupBox groupBox2;

		private System.Windows.Forms.RadioButton radioButton1;

		private System.Windows.Forms.RadioButton radioButton2;

		private System.Windows.Forms.Label label8;

		private TabItem tabItem5;

		private TabControlPanel tabControlPanel10;

		private ButtonX btn_backcall;

		private ButtonX btn_turncall;

		private TextBoxX txt_turnnum;

		private System.Windows.Forms.Label label4;

		private TabItem tabItem10;

		private TabControlPanel tabControlPanel4;

		private TextBoxX txt_num;

		private ButtonX btn_endthree;

		private ButtonX btn_startthree;

		private System.Windows.Forms.Label label10;

		private TabItem tabItem4;

		private TabControlPanel tabControlPanel8;

		private ButtonX btn_noclient;

		private ButtonX btn_client;

		private TabItem tabItem9;

		private TabControlPanel tabControlPanel3;

		private ButtonX btn_huifu;

		private ButtonX btn_baochi;

		private TabItem tabItem3;

		private TabControlPanel tabControlPanel2;

		private ButtonX btn_spare;

		private ButtonX btn_busy;

		private TabItem tabItem2;

		private TabControlPanel tabControlPanel1;

		private TextBoxX txt_callnum;

		private ButtonX btn_cut;

		private ButtonX btn_callout;

		private System.Windows.Forms.Label label7;

		private TabItem tabItem8;

		private IContainer components;

		/// <summary>
		/// Created in InitializeComponent and then replaced by the TelvoTor setter. Only the
		/// replacement gets the event subscriptions, so before that assignment no protocol events
		/// reach this control.
		/// </summary>
		private Protocol_Communications protocol_Communications1;

		/// <summary>
		/// Ticks every 1000 ms into timer1_Tick. It is started in the Cs_Confer branch and stopped
		/// by Cs_Idle or by a hang-up reply with flag 1 and result 0.
		/// </summary>
		private System.Windows.Forms.Timer timer1;

		public int AcdNo
		{
			get => this.acdNo;
			set => this.acdNo = value;
		}

		/// <summary>
		/// Write-only. It lets the host bring a given tab, such as the call tab, to the front.
		/// </summary>
		public TabItem SelectTabItem
		{
			set
			{
				this.tabControl1.SelectedTab = value;
			}
		}

		/// <summary>
		/// Sign-in and sign-out are always set to opposite states.
		/// </summary>
		public bool LoginRight
		{
			set
			{
				this.btn_in.Enabled = value;
				this.btn_out.Enabled = !value;
			}
		}

		public bool CalloutRight
		{
			get => this.callRight;
			set => this.callRight = value;
		}

		public bool BusyFreeRight
		{
			get => this.busyFreeRight;
			set => this.busyFreeRight = value;
		}

		public bool HoldResumeRight
		{
			get => this.holdResumeRight;
			set => this.holdResumeRight = value;
		}

		public bool SilenceRight
		{
			get => this.silenceRight;
			set => this.silenceRight = value;
		}

		public bool ThreeTalkRight
		{
			get => this.threeTalkRight;
			set => this.threeTalkRight = value;
		}

		public bool TurnCallRight
		{
			get => this.turnCallRight;
			set => this.turnCallRight = value;
		}

		public bool SendMsgRight
		{
			get => this.sendMsgRight;
			set => this.sendMsgRight = value;
		}

		/// <summary>
		/// true selects and enables P2P. false selects broadcast but leaves P2P's Enabled
		/// unchanged.
		/// </summary>
		public bool P2PRight
		{
			set
			{
				this.radioButton1.Checked = value;
				this.radioButton1.Enabled = value;
				this.radioButton2.Checked = !value;
			}
		}

		public bool broadcastRight
		{
			set
			{
				this.radioButton2.Checked = value;
				this.radioButton2.Enabled = value;
			}
		}

		public string EmployeesNo
		{
			get => this.employeesNo;
			set => this.employeesNo = value;
		}

		/// <summary>
		/// Null when no call is connected. It is set on entry to Cs_Confer and cleared on return to
		/// idle.
		/// </summary>
		public DateTime? TalkPick
		{
			get => this.talkPick;
			set => this.talkPick = value;
		}

		public string RecordID
		{
			get => this.recordID;
			set => this.recordID = value;
		}

		public string RecName
		{
			get => this.recName;
			set => this.recName = value;
		}

		public int ForeHook
		{
			get => this.forehook;
			set => this.forehook = value;
		}

		public string TalkDuration
		{
			get => this.talkDuration;
			set => this.talkDuration = value;
		}

		/// <summary>
		/// The label text itself is the storage, so a read returns what is displayed, with
		/// surrounding spaces trimmed.
		/// </summary>
		public string SeatName
		{
			get
			{
				return this.lb_login.Text.Trim();
			}
			set
			{
				this.lb_login.Text = value;
			}
		}

		/// <summary>
		/// btn_in_Click passes this value to LogIn, so it must be set before the sign-in button is
		/// pressed.
		/// </summary>
		public string DN
		{
			get
			{
				return this.lb_DN.Text.Trim();
			}
			set
			{
				this.lb_DN.Text = value;
			}
		}

		/// <summary>
		/// Reflects the last state text written by OnHookStateChanged, trimmed.
		/// </summary>
		public string LineState
		{
			get
			{
				return this.lblstate.Text.Trim();
			}
		}

		public string SeatStatus
		{
			get
			{
				return this.lblStatus.Text.Trim();
			}
		}

		/// <summary>
		/// Changes here reach the protocol object only at the next sign-in click. Hold, mute and
		/// the event filters all use the protocol's own ch instead.
		/// </summary>
		public int ch
		{
			get => this.channel;
			set => this.channel = value;
		}

		/// <summary>
		/// Wiring happens here rather than in the constructor, so a control without this assignment
		/// receives no protocol events. The channel is copied from the protocol object, and later
		/// events are filtered against the protocol's ch.
		/// </summary>
		public Protocol_Communications TelvoTor
		{
			set
			{
				this.protocol_Communications1 = value;
				// Right after this copy, ch and the protocol's ch are equal. They can differ only
				// after the host writes one of them.
				this.ch = this.protocol_Communications1.ch;

				// Each assignment adds handlers and removes none. If the same object is assigned
				// twice, each of its events runs the matching handler twice.
				this.protocol_Communications1.OnLogInEvent += new Protocol_Communications.OnLogInEventHander(this.protocol_Communications1_OnLogInEvent);
				this.protocol_Communications1.CallOutContentEvent += new Protocol_Communications.CallOutContentEventHander(this.protocol_Communications1_CallOutContentEvent);
				this.protocol_Communications1.CallOutTalkEvent += new Protocol_Communications.CallOutTalkEventHander(this.protocol_Communications1_CallOutTalkEvent);
				this.protocol_Communications1.EndCallContentEvent += new Protocol_Communications.EndCallContentEventHander(this.protocol_Communications1_EndCallContentEvent);
				this.protocol_Communications1.OnHookStateChangedEvent += new Protocol_Communications.OnHookStateChangedHander(this.protocol_Communications1_OnHookStateChangedEvent);
				this.protocol_Communications1.OnAgentStatusChangedEvent += new Protocol_Communications.OnAgentStatusChangedHander(this.protocol_Communications1_OnAgentStatusChangedEvent);
				this.protocol_Communications1.OnSetDisturbEvent += new Protocol_Communications.OnSetDisturbEventHander(this.protocol_Communications1_OnSetDisturbEvent);
				this.protocol_Communications1.OnSetHoldEvent += new Protocol_Communications.OnSetHoldEventHander(this.protocol_Communications1_OnSetHoldEvent);
				this.protocol_Communications1.CallinContentEvent += new Protocol_Communications.CallinContentEventHander(this.protocol_Communications1_CallinContentEvent);
				this.protocol_Communications1.OnSeatHangonEvent += new Protocol_Communications.OnSeatHangonEventHander(this.protocol_Communications1_OnSeatHangonEvent);
				this.protocol_Communications1.SeatLogOutEvent += new Protocol_Communications.SeatLogOutEventHander(this.protocol_Communications1_SeatLogOutEvent);

				// Sign-in becomes available and sign-out does not. The call-action buttons stay
				// disabled from the constructor's InitControls(false) until hook or login events
				// enable them.
				this.LoginRight = true;

				// Every right flag starts as true. The host can clear flags after this assignment,
				// and the change takes effect at the next Cs_Confer.
				this.CalloutRight = true;
				this.BusyFreeRight = true;
				this.HoldResumeRight = true;
				this.SilenceRight = true;
				this.ThreeTalkRight = true;
				this.TurnCallRight = true;
				this.SilenceRight = true;
				this.TurnCallRight = true;
				this.SendMsgRight = true;
				// Order matters: broadcastRight runs after P2PRight and checks radioButton2. That
				// unchecks radioButton1 in the same group, so broadcast ends up selected.
				this.P2PRight = true;
				this.broadcastRight = true;
			}
		}

		/// <summary>
		/// Adds nothing to the base painting. The child controls draw themselves.
		/// </summary>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		/// <summary>
		/// Covers every call-action button but not sign in/out. The constructor starts with them
		/// all disabled until a hook state or login result enables some.
		/// </summary>
		private void InitControls(bool flag)
		{
			this.btn_callout.Enabled = flag;
			this.btn_cut.Enabled = flag;
			this.btn_baochi.Enabled = flag;
			this.btn_huifu.Enabled = flag;
			this.btn_busy.Enabled = flag;
			this.btn_spare.Enabled = flag;
			this.btn_client.Enabled = flag;
			this.btn_noclient.Enabled = flag;
			this.btn_startthree.Enabled = flag;
			this.btn_endthree.Enabled = flag;
			this.btn_turncall.Enabled = flag;
			this.btn_backcall.Enabled = flag;
			this.btn_send.Enabled = flag;
		}

		/// <summary>
		/// Green marks success and red marks failure. The text and the first argument are passed to
		/// lbltimer as given.
		/// </summary>
		public void SetNoticeMsg(string msg, bool flag)
		{
			if (flag)
			{
				this.lbltimer1.show(5, Color.Green, msg);
				return;
			}
			this.lbltimer1.show(5, Color.Red, msg);
		}

		/// <summary>
		/// Appends with no separator, so callers have to include their own line breaks. The box is
		/// read-only to the user, so this method is its only writer here.
		/// </summary>
		public void LoadInTimeMsg(string msg)
		{
			this.rich_content.AppendText(msg);
		}

		public SeatCallH()
		{
			// InitializeComponent must run first, because InitControls writes to the buttons it
			// creates.
			this.InitializeComponent();
			this.InitControls(false);
		}

		/// <summary>
		/// Only radioButton1 is subscribed, but both buttons share groupBox2. Selecting either one
		/// changes radioButton1.Checked and runs this handler.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton2.Checked)
			{
				this.txt_agentid.Enabled = false;
				return;
			}
			this.txt_agentid.Enabled = true;
		}

		private void btn_in_Click(object sender, EventArgs e)
		{
			// Pushes the control's channel back into the protocol object before signing in, so a
			// ch changed through the property takes effect.
			this.protocol_Communications1.ch = this.ch;
			// Signs in with DN and AcdNo. The last two arguments are the constants 1 and 0, the
			// second one cast through Int16.
			this.protocol_Communications1.LogIn(this.DN, this.AcdNo, 1, (int)Convert.ToInt16(0));
			// The buttons switch before any reply arrives. On success OnLogInEvent sets the same
			// sign-in and sign-out state again, and on failure nothing reverts them.
			this.btn_in.Enabled = false;
			this.btn_out.Enabled = true;
			this.btn_busy.Enabled = true;
			this.btn_spare.Enabled = false;
		}

		private void protocol_Communications1_OnLogInEvent(int result, string error)
		{
			DelOnLogInEvent method = new SeatCallH.DelOnLogInEvent(this.OnLogInEvent);
			object[] args = new object[]
			{
				result,
				error
			};
			// BeginInvoke queues the call without waiting for it. It throws if the handle has not
			// been created yet; only the sign-out path checks IsHandleCreated.
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// A result of 0 means success. On failure only the error is shown, and the buttons stay as
		/// btn_in_Click left them.
		/// </summary>
		private void OnLogInEvent(int result, string error)
		{
			if (result == 0)
			{
				// On success lblstate shows idle text and pic_line turns green. Later hook-state
				// events overwrite both, and this text is what OnHookStateChanged compares against
				// next.
				this.lbltimer1.show(3, Color.Green, "签入成功");
				this.btn_in.Enabled = false;
				this.btn_out.Enabled = true;
				this.lblstate.Text = "空闲";
				this.btn_send.Enabled = true;
				this.pic_line.Image = Resources.green;
				return;
			}
			this.lbltimer1.show(3, Color.Red, error);
		}

		/// <summary>
		/// Toggles the buttons immediately. On failure, SeatLogOutEvent only shows the error, so
		/// the buttons stay toggled.
		/// </summary>
		private void btn_out_Click(object sender, EventArgs e)
		{
			this.protocol_Communications1.LogOut();
			this.btn_out.Enabled = false;
			this.btn_in.Enabled = true;
		}

		private void protocol_Communications1_SeatLogOutEvent(int result, string error)
		{
			DelSeatLogOutEvent method = new SeatCallH.DelSeatLogOutEvent(this.SeatLogOutEvent);
			// If the handle is gone, the sign-out result is dropped rather than posted.
			if (base.IsHandleCreated)
			{
				object[] args = new object[]
				{
					result,
					error
				};
				base.BeginInvoke(method, args);
			}
		}

		/// <summary>
		/// A successful sign-out also disables all call-action buttons, while sign-in stays
		/// available.
		/// </summary>
		private void SeatLogOutEvent(int result, string error)
		{
			if (result == 0)
			{
				this.lbltimer1.show(3, Color.Green, "签出成功");
				this.btn_out.Enabled = false;
				this.btn_in.Enabled = true;
				this.InitControls(false);
				return;
			}
			this.lbltimer1.show(3, Color.Red, error);
		}

		/// <summary>
		/// Buttons are switched as soon as the request is sent, before any reply from the protocol.
		/// </summary>
		private void btn_callout_Click(object sender, EventArgs e)
		{
			// Only emptiness is checked here. Unlike the transfer and conference handlers, there
			// is no digits-only check.
			if (string.IsNullOrEmpty(this.txt_callnum.Text))
			{
				this.lbltimer1.show(4, Color.Red, "请输入被叫号码");
				return;
			}
			// The typed number goes through TurnToEnglish.ToBj before dialing. The conference and
			// transfer handlers apply the same conversion.
			string number = TurnToEnglish.ToBj(this.txt_callnum.Text);
			// The first DailOut argument is always an empty string. Only the converted number
			// varies.
			this.protocol_Communications1.DailOut(string.Empty, number);
			this.btn_callout.Enabled = false;
			this.btn_cut.Enabled = true;
		}

		private void btn_cut_Click(object sender, EventArgs e)
		{
			// Sends hang-up with 1. The reply reaches SeatHangon, which stops and clears the timer
			// when the flag is 1 and the result is 0.
			this.protocol_Communications1.SeatHangon((int)Convert.ToInt16(1));
			this.btn_callout.Enabled = true;
			this.btn_cut.Enabled = false;
		}

		/// <summary>
		/// SetDisturb flag 1 is busy and 0 is free. OnSetDisturbEvent reports back with the same
		/// flag values.
		/// </summary>
		private void btn_busy_Click(object sender, EventArgs e)
		{
			string remark = "有事";
			// Busy is sent with a fixed remark text, while btn_spare_Click sends an empty remark.
			// Buttons switch at once, and the reply only shows a notice.
			this.protocol_Communications1.SetDisturb(1, remark);
			this.btn_busy.Enabled = false;
			this.btn_spare.Enabled = true;
		}

		private void btn_spare_Click(object sender, EventArgs e)
		{
			this.protocol_Communications1.SetDisturb(0, string.Empty);
			this.btn_busy.Enabled = true;
			this.btn_spare.Enabled = false;
		}

		private void btn_baochi_Click(object sender, EventArgs e)
		{
			// Hold and resume target the protocol object's ch, not the local ch copy, so both act
			// on the channel the events are filtered by.
			this.protocol_Communications1.SetHold(this.protocol_Communications1.ch, 1);
			this.btn_baochi.Enabled = false;
			this.btn_huifu.Enabled = true;
		}

		private void btn_huifu_Click(object sender, EventArgs e)
		{
			this.protocol_Communications1.SetHold(this.protocol_Communications1.ch, 0);
			this.btn_baochi.Enabled = true;
			this.btn_huifu.Enabled = false;
		}

		private void btn_client_Click(object sender, EventArgs e)
		{
			// SetMute uses the same 1 and 0 convention as SetHold, on the same channel. Its reply
			// is not handled here, so the buttons stay as switched.
			this.protocol_Communications1.SetMute(this.protocol_Communications1.ch, 1);
			this.btn_client.Enabled = false;
			this.btn_noclient.Enabled = true;
		}

		private void btn_noclient_Click(object sender, EventArgs e)
		{
			this.protocol_Communications1.SetMute(this.protocol_Communications1.ch, 0);
			this.btn_client.Enabled = true;
			this.btn_noclient.Enabled = false;
		}

		private void btn_startthree_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txt_num.Text))
			{
				this.lbltimer1.show(5, Color.Red, "请输入分机号");
				return;
			}
			// PageValidate.IsNumber runs only after the emptiness check has passed, so an empty
			// box shows the first message and never this one.
			if (!PageValidate.IsNumber(this.txt_num.Text))
			{
				this.lbltimer1.show(5, Color.Red, "分机号必须是数字");
				return;
			}
			string strnum = TurnToEnglish.ToBj(this.txt_num.Text);
			this.protocol_Communications1.ThreeTalk(strnum);
			this.btn_startthree.Enabled = false;
			this.btn_endthree.Enabled = true;
		}

		private void btn_endthree_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txt_num.Text))
			{
				this.lbltimer1.show(5, Color.Red, "请输入工号");
				return;
			}
			if (!PageValidate.IsNumber(this.txt_num.Text))
			{
				this.lbltimer1.show(5, Color.Red, "工号必须是数字");
				return;
			}
			// Ending the conference always sends the fixed string "9" through ThreeTalk, not the
			// typed number. The text box still has to pass both checks, so an empty or non-numeric
			// entry stops the end request.
			this.protocol_Communications1.ThreeTalk("9");
			this.btn_startthree.Enabled = true;
			this.btn_endthree.Enabled = false;
		}

		private void btn_turncall_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txt_turnnum.Text))
			{
				this.lbltimer1.show(5, Color.Red, "请输入分机号");
				return;
			}
			if (!PageValidate.IsNumber(this.txt_turnnum.Text))
			{
				this.lbltimer1.show(5, Color.Red, "分机号必须是数字");
				return;
			}
			string strnum = TurnToEnglish.ToBj(this.txt_turnnum.Text);
			// TranSeat gets the converted number. btn_backcall_Click later sends the fixed string
			// "9" through the same method, and it is gated by the same checks on txt_turnnum.
			this.protocol_Communications1.TranSeat(strnum);
			this.btn_turncall.Enabled = false;
			this.btn_backcall.Enabled = true;
		}

		private void btn_backcall_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txt_turnnum.Text))
			{
				this.lbltimer1.show(5, Color.Red, "请输入工号");
				return;
			}
			if (!PageValidate.IsNumber(this.txt_turnnum.Text))
			{
				this.lbltimer1.show(5, Color.Red, "工号必须是数字");
				return;
			}
			// Like btn_endthree_Click, this sends "9" regardless of the text, and the text is
			// validated only to allow the request.
			this.protocol_Communications1.TranSeat("9");
			this.btn_backcall.Enabled = false;
			this.btn_turncall.Enabled = true;
		}

		private void protocol_Communications1_OnSetDisturbEvent(int result, int flag, string error)
		{
			DelOnSetDisturbEvent method = new SeatCallH.DelOnSetDisturbEvent(this.OnSetDisturbEvent);
			object[] args = new object[]
			{
				result,
				flag,
				error
			};
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// Flags other than 0 or 1 are ignored silently.
		/// </summary>
		private void OnSetDisturbEvent(int result, int flag, string error)
		{
			// Flag 0 is the reply to the free request and flag 1 the reply to the busy request,
			// matching the SetDisturb values sent. Only the notice changes, and the buttons stay
			// as the click left them, even on failure.
			switch (flag)
			{
			case 0:
				if (result == 0)
				{
					this.lbltimer1.show(5, Color.Green, "示闲成功");
					return;
				}
				this.lbltimer1.show(5, Color.Red, error);
				return;
			case 1:
				if (result == 0)
				{
					this.lbltimer1.show(5, Color.Green, "示忙成功");
					return;
				}
				this.lbltimer1.show(5, Color.Red, error);
				return;
			default:
				return;
			}
		}

		private void protocol_Communications1_OnSetHoldEvent(int result, int flag, string error)
		{
			DelOnSetHoldEvent method = new SeatCallH.DelOnSetHoldEvent(this.OnSetHoldEvent);
			object[] args = new object[]
			{
				result,
				flag,
				error
			};
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// Flag 1 is the hold reply and 0 the resume reply, matching the SetHold values sent by
		/// btn_baochi and btn_huifu.
		/// </summary>
		private void OnSetHoldEvent(int result, int flag, string error)
		{
			// A failed reply shows the error but does not swap btn_baochi and btn_huifu back.
			switch (flag)
			{
			case 0:
				if (result == 0)
				{
					this.lbltimer1.show(5, Color.Green, "取消成功");
					return;
				}
				this.lbltimer1.show(5, Color.Red, error);
				return;
			case 1:
				if (result == 0)
				{
					this.lbltimer1.show(5, Color.Green, "保持成功");
					return;
				}
				this.lbltimer1.show(5, Color.Red, error);
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// The 512-character limit is checked on the text before trimming. The trimmed text is what
		/// gets sent.
		/// </summary>
		private void btn_send_Click(object sender, EventArgs e)
		{
			// The check is an exact comparison with "", so text made only of spaces passes and is
			// sent trimmed down to nothing. For example, "   " is sent as "3^<sender>^-1^" in
			// broadcast mode.
			if (this.txt_sendcont.Text == "")
			{
				MessageBox.Show("发送内容不能为空");
				return;
			}
			if (this.txt_sendcont.Text.Length > 512)
			{
				MessageBox.Show("发送内容不能太长");
				return;
			}
			// When radioButton1 is checked the message goes to one agent, otherwise to all. With
			// EmployeesNo "1001", target "1002" and text "hi", P2P sends "3^1001^1002^hi" and
			// broadcast sends "3^1001^-1^hi".
			if (this.radioButton1.Checked)
			{
				// The target id is required only in P2P mode, where txt_agentid is enabled.
				if (this.txt_agentid.Text == "")
				{
					MessageBox.Show("对方工号不能为空");
					return;
				}
				// Wire format is "3^sender^target^text". EmployeesNo must be non-null here or Trim
				// throws.
				this.protocol_Communications1.SendMsgToAll("3^" + this.EmployeesNo.Trim() + "^" + this.txt_agentid.Text.Trim() + "^" + this.txt_sendcont.Text.Trim());
				return;
			}
			// Broadcast uses -1 as the target, so no agent id is needed.
			this.protocol_Communications1.SendMsgToAll("3^" + this.EmployeesNo.Trim() + "^-1^" + this.txt_sendcont.Text.Trim());
		}

		private void protocol_Communications1_OnHookStateChangedEvent(object sender, OnHookStateChanged e)
		{
			DelHookState method = new SeatCallH.DelHookState(this.OnHookStateChanged);
			object[] args = new object[]
			{
				e
			};
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// Acts only on events for this seat's channel, and only when the state text differs from
		/// what is shown. A repeated Cs_Confer therefore does not restart the timer or overwrite
		/// TalkPick with a later time.
		/// </summary>
		private void OnHookStateChanged(OnHookStateChanged e)
		{
			// The comparison uses the protocol object's ch, so writes to the local ch property do
			// not change which events pass.
			if (e.nCh == this.protocol_Communications1.ch)
			{
				// The state is compared as display text after casting to ChStateChinese. lblstate
				// can also hold the text written by OnLogInEvent, so that text takes part in this
				// comparison too.
				if (this.lblstate.Text.Trim() != ((ChStateChinese)e.chState).ToString())
				{
					this.lblstate.Text = ((ChStateChinese)e.chState).ToString();
					// States not listed here only update the label text.
					switch (e.chState)
					{
					// Back to idle: _times is nulled so the next call's first tick starts a fresh
					// count from zero, and TalkPick is cleared.
					case ChState.Cs_Idle:
						this._times = null;
						this.TalkPick = null;
						this.timer1.Stop();
						this.lbltime.Text = "00:00:00";
						this.ChangeColor(Color.Black, Color.FromArgb(208, 228, 249));
						this.pic_line.Image = Resources.green;
						// InitControls(false) clears every call-action button, and then only busy
						// and send are enabled again. Call-out therefore stays disabled until a
						// Cs_Ring_Out event enables it.
						this.InitControls(false);
						this.btn_busy.Enabled = true;
						this.btn_spare.Enabled = false;
						this.btn_send.Enabled = true;
						break;
					// This is where btn_callout is enabled again after idle. The busy and free
					// buttons are both disabled while a call is ringing or up.
					case ChState.Cs_Ring_Out:
						this.ChangeColor(Color.Red, Color.Pink);
						this.pic_line.Image = Resources.red;
						this.btn_callout.Enabled = true;
						this.btn_busy.Enabled = false;
						this.btn_spare.Enabled = false;
						break;
					case ChState.Cs_Ring_In:
						this.ChangeColor(Color.Orange, Color.Orange);
						this.pic_line.Image = Resources.yellow;
						this.btn_busy.Enabled = false;
						this.btn_spare.Enabled = false;
						break;
					// A connected call stamps TalkPick and starts the one-second timer. Each
					// in-call button is enabled only if its matching right is set.
					case ChState.Cs_Confer:
						this.ChangeColor(Color.Red, Color.Pink);
						// The timer starts here, but _times is created only on the first tick, so
						// lbltime first shows 00:00:01 about one second after connection.
						this.timer1.Start();
						this.TalkPick = new DateTime?(DateTime.Now);
						this.pic_line.Image = Resources.red;
						if (this.ThreeTalkRight)
						{
							this.btn_startthree.Enabled = true;
						}
						if (this.SilenceRight)
						{
							this.btn_client.Enabled = true;
						}
						if (this.TurnCallRight)
						{
							this.btn_turncall.Enabled = true;
						}
						if (this.HoldResumeRight)
						{
							this.btn_baochi.Enabled = true;
						}
						this.btn_busy.Enabled = false;
						this.btn_spare.Enabled = false;
						break;
					// Held, on-hold, pick-wait and IVR share the orange look and disable busy and
					// free. They leave any in-call buttons that Cs_Confer enabled as they were.
					case ChState.Cs_Held:
						this.ChangeColor(Color.Orange, Color.Orange);
						this.pic_line.Image = Resources.yellow;
						this.btn_busy.Enabled = false;
						this.btn_spare.Enabled = false;
						break;
					case ChState.Cs_OnHold:
						this.ChangeColor(Color.Orange, Color.Orange);
						this.pic_line.Image = Resources.yellow;
						this.btn_busy.Enabled = false;
						this.btn_spare.Enabled = false;
						break;
					case ChState.Cs_Pick_Wait:
						this.ChangeColor(Color.Orange, Color.Orange);
						this.pic_line.Image = Resources.yellow;
						this.btn_busy.Enabled = false;
						this.btn_spare.Enabled = false;
						break;
					case ChState.Cs_Ivr:
						this.ChangeColor(Color.Orange, Color.Orange);
						this.pic_line.Image = Resources.yellow;
						this.btn_busy.Enabled = false;
						this.btn_spare.Enabled = false;
						break;
					}
				}
			}
		}

		private void protocol_Communications1_OnAgentStatusChangedEvent(object sender, OnAgentStatusChanged e)
		{
			DelAgentStatus method = new SeatCallH.DelAgentStatus(this.AgentStatus);
			object[] args = new object[]
			{
				e
			};
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// Icon mapping: signed out uses the default icon. Idle, signed in and on-hook use the idle
		/// icon, busy uses the pause icon, and any other status falls through to the work icon.
		/// </summary>
		private void AgentStatus(OnAgentStatusChanged e)
		{
			if (e.nCh == this.protocol_Communications1.ch)
			{
				// The raw integer status is cast to ChStatus and compared member by member. A
				// value with no named member also ends on the work icon.
				ChStatus chStatus = (ChStatus)e.AgentStatus;
				if (chStatus == ChStatus.签出)
				{
					this.pic_seat.Image = Resources._default;
					return;
				}
				if (chStatus == ChStatus.空闲 || chStatus == ChStatus.签入 || chStatus == ChStatus.挂机)
				{
					this.pic_seat.Image = Resources.Idle;
					return;
				}
				if (chStatus == ChStatus.示忙)
				{
					this.pic_seat.Image = Resources.pause;
					return;
				}
				this.pic_seat.Image = Resources.work;
			}
		}

		private void protocol_Communications1_CallinContentEvent(object sender, CallinContent e)
		{
			DelCallinContentEvent method = new SeatCallH.DelCallinContentEvent(this.CallinContentEvent);
			object[] args = new object[]
			{
				e
			};
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// Matched on the called channel, so it records the file only for calls ringing this seat.
		/// </summary>
		private void CallinContentEvent(CallinContent e)
		{
			if (e.calledCh == this.protocol_Communications1.ch)
			{
				// Only RecName changes here and RecordID is not touched, so EndCallContent still
				// compares against the last call-out's id.
				this.RecName = e.RecFile;
			}
		}

		private void protocol_Communications1_CallOutContentEvent(object sender, CalloutContent e)
		{
			DelCallOutContent method = new SeatCallH.DelCallOutContent(this.CallOutContent);
			object[] args = new object[]
			{
				e
			};
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// Only outbound calls placed from this seat's channel update the record id and file name.
		/// </summary>
		private void CallOutContent(CalloutContent e)
		{
			if (e.callerCh == this.protocol_Communications1.ch)
			{
				// The RecordID stored here is the key that EndCallContent later compares against.
				this.RecordID = e.RecordID;
				this.RecName = e.RecFile;
			}
		}

		private void protocol_Communications1_CallOutTalkEvent(object sender, CallOutTalk e)
		{
		}

		private void protocol_Communications1_OnSeatHangonEvent(int result, int flag, string error)
		{
			DelOnSeatHangonEvent method = new SeatCallH.DelOnSeatHangonEvent(this.SeatHangon);
			object[] args = new object[]
			{
				result,
				flag,
				error
			};
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// Only flag 1 with result 0 stops and zeroes the timer. Any other combination leaves it
		/// running.
		/// </summary>
		private void SeatHangon(int result, int flag, string error)
		{
			if (flag == 1)
			{
				switch (result)
				{
				case 0:
					// Clears the counter and the label so the next call starts at zero. TalkPick,
					// lblstate and the buttons wait for the Cs_Idle hook event.
					this._times = null;
					this.timer1.Stop();
					this.lbltime.Text = "00:00:00";
					break;
				case -1:
					break;
				}
			}
		}

		private void protocol_Communications1_EndCallContentEvent(object sender, EndCallContent e)
		{
			DelEndCallContent method = new SeatCallH.DelEndCallContent(this.EndCallContent);
			object[] args = new object[]
			{
				e
			};
			base.BeginInvoke(method, args);
		}

		/// <summary>
		/// RecordID is set only in CallOutContent, so this matches calls that arrived through that
		/// event.
		/// </summary>
		private void EndCallContent(EndCallContent e)
		{
			// String equality is by value, and two nulls are also equal. An end record with a null
			// RecordID therefore matches before any call-out has set RecordID.
			if (this.RecordID == e.RecordID)
			{
				// Sends the same hang-up request as btn_cut_Click, so its reply also reaches
				// SeatHangon and can stop the timer.
				this.protocol_Communications1.SeatHangon((int)Convert.ToInt16(1));
				this.ForeHook = e.ForceOnhook;
			}
		}

		private void ChangeColor(Color lblcolor, Color backcolor)
		{
			this.lblstate.ForeColor = lblcolor;
		}

		/// <summary>
		/// Runs every 1000 ms while a call is connected. _times is created lazily, so the first
		/// tick after a reset counts from a new Time.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (this._times == null)
			{
				this._times = new Time();
			}
			this._times++;
			// Each part is left-padded to two digits, so 1 h 5 min 9 s shows as "01:05:09". Values
			// of 100 or more keep all their digits.
			this.lbltime.Text = ((this._times.GetHours().ToString().Length == 1) ? ("0" + this._times.GetHours().ToString()) : this._times.GetHours().ToString()) + ":" + ((this._times.GetMinutes().ToString().Length == 1) ? ("0" + this._times.GetMinutes().ToString()) : this._times.GetMinutes().ToString()) + ":" + ((this._times.GetSeconds().ToString().Length == 1) ? ("0" + this._times.GetSeconds().ToString()) : this._times.GetSeconds().ToString());
			// TalkDuration is copied from the label on every tick. The idle branch resets the
			// label but not this property, so it keeps the last call's length.
			this.TalkDuration = this.lbltime.Text.Trim();
		}

		/// <summary>
		/// timer1 was created with components, so disposing components also disposes timer1. The
		/// TelvoTor object's event handlers are not detached here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both sign-in and sign-out start disabled. Assigning TelvoTor enables sign-in.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lbltimer1 = new SelsaNia.lbltimer();
			this.lb_login = new System.Windows.Forms.Label();
			this.lbltime = new System.Windows.Forms.Label();
			this.pic_line = new System.Windows.Forms.PictureBox();
			this.lblstate = new System.Windows.Forms.Label();
			this.pic_seat = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.lbl_Mode = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lb_DN = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tabControl1 = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
			this.btn_out = new DevComponents.DotNetBar.ButtonX();
			this.btn_in = new DevComponents.DotNetBar.ButtonX();
			this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
			this.btn_send = new DevComponents.DotNetBar.ButtonX();
			this.rich_content = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txt_agentid = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txt_sendcont = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.label8 = new System.Windows.Forms.Label();
			this.tabItem5 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel10 = new DevComponents.DotNetBar.TabControlPanel();
			this.btn_backcall = new DevComponents.DotNetBar.ButtonX();
			this.btn_turncall = new DevComponents.DotNetBar.ButtonX();
			this.txt_turnnum = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.label4 = new System.Windows.Forms.Label();
			this.tabItem10 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
			this.txt_num = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btn_endthree = new DevComponents.DotNetBar.ButtonX();
			this.btn_startthree = new DevComponents.DotNetBar.ButtonX();
			this.label10 = new System.Windows.Forms.Label();
			this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
			this.btn_noclient = new DevComponents.DotNetBar.ButtonX();
			this.btn_client = new DevComponents.DotNetBar.ButtonX();
			this.tabItem9 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
			this.btn_huifu = new DevComponents.DotNetBar.ButtonX();
			this.btn_baochi = new DevComponents.DotNetBar.ButtonX();
			this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
			this.btn_spare = new DevComponents.DotNetBar.ButtonX();
			this.btn_busy = new DevComponents.DotNetBar.ButtonX();
			this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
			this.txt_callnum = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btn_cut = new DevComponents.DotNetBar.ButtonX();
			this.btn_callout = new DevComponents.DotNetBar.ButtonX();
			this.label7 = new System.Windows.Forms.Label();
			this.tabItem8 = new DevComponents.DotNetBar.TabItem(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.protocol_Communications1 = new SelsaNia.Protocol_Communications(this.components);
			this.panelEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_line)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_seat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabControlPanel9.SuspendLayout();
			this.tabControlPanel5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabControlPanel10.SuspendLayout();
			this.tabControlPanel4.SuspendLayout();
			this.tabControlPanel8.SuspendLayout();
			this.tabControlPanel3.SuspendLayout();
			this.tabControlPanel2.SuspendLayout();
			this.tabControlPanel1.SuspendLayout();
			base.SuspendLayout();
			this.panelEx1.CanvasColor = System.Drawing.Color.Transparent;
			this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.panelEx1.Controls.Add(this.lbltimer1);
			this.panelEx1.Controls.Add(this.lb_login);
			this.panelEx1.Controls.Add(this.lbltime);
			this.panelEx1.Controls.Add(this.pic_line);
			this.panelEx1.Controls.Add(this.lblstate);
			this.panelEx1.Controls.Add(this.pic_seat);
			this.panelEx1.Controls.Add(this.label2);
			this.panelEx1.Controls.Add(this.lblStatus);
			this.panelEx1.Controls.Add(this.lbl_Mode);
			this.panelEx1.Controls.Add(this.label1);
			this.panelEx1.Controls.Add(this.lb_DN);
			this.panelEx1.Controls.Add(this.label3);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelEx1.Location = new System.Drawing.Point(0, 0);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(255, 141);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 45;
            this.lbltimer1.AutoSize = true;
			this.lbltimer1.ColorType = SelsaNia.lbltimer.colorType.custom;
			this.lbltimer1.content = null;
			this.lbltimer1.lblcolor = System.Drawing.Color.Black;
			this.lbltimer1.Location = new System.Drawing.Point(9, 88);
            this.lbltimer1.Name = "lbltimer1";
			this.lbltimer1.second = 3;
			this.lbltimer1.Size = new System.Drawing.Size(139, 12);
			this.lbltimer1.start = false;
			this.lbltimer1.TabIndex = 35;
			this.lb_login.AutoSize = true;
			this.lb_login.Location = new System.Drawing.Point(178, 17);
			this.lb_login.Name = "lb_login";
			this.lb_login.Size = new System.Drawing.Size(0, 12);
			this.lb_login.TabIndex = 27;
			this.lbltime.AutoSize = true;
			this.lbltime.ForeColor = System.Drawing.Color.Black;
			this.lbltime.Location = new System.Drawing.Point(179, 64);
			this.lbltime.Name = "lbltime";
			this.lbltime.Size = new System.Drawing.Size(53, 12);
			this.lbltime.TabIndex = 34;
			this.lbltime.Text = "00:00:00";
			this.pic_line.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pic_line.Image = global::SelsaNia.Properties.Resources.black;
			this.pic_line.Location = new System.Drawing.Point(149, 33);
			this.pic_line.Name = "pic_line";
			this.pic_line.Size = new System.Drawing.Size(16, 16);
			this.pic_line.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic_line.TabIndex = 33;
			this.pic_line.TabStop = false;
			this.lblstate.AutoSize = true;
			this.lblstate.ForeColor = System.Drawing.Color.Black;
			this.lblstate.Location = new System.Drawing.Point(68, 38);
			this.lblstate.Name = "lblstate";
			this.lblstate.Size = new System.Drawing.Size(41, 12);
			this.lblstate.TabIndex = 32;
			this.lblstate.Text = "未绑定";
			this.pic_seat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pic_seat.Image = global::SelsaNia.Properties.Resources.Bigdefault;
			this.pic_seat.Location = new System.Drawing.Point(147, 59);
			this.pic_seat.Name = "pic_seat";
			this.pic_seat.Size = new System.Drawing.Size(20, 20);
			this.pic_seat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic_seat.TabIndex = 31;
			this.pic_seat.TabStop = false;
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(3, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(59, 12);
			this.label2.TabIndex = 30;
			this.label2.Text = "座席状态:";
			this.lblStatus.AutoSize = true;
			this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
			this.lblStatus.Location = new System.Drawing.Point(68, 64);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(29, 12);
			this.lblStatus.TabIndex = 29;
			this.lblStatus.Text = "就绪";
			this.lbl_Mode.AutoSize = true;
			this.lbl_Mode.ForeColor = System.Drawing.Color.Black;
			this.lbl_Mode.Location = new System.Drawing.Point(3, 38);
			this.lbl_Mode.Name = "lbl_Mode";
			this.lbl_Mode.Size = new System.Drawing.Size(59, 12);
			this.lbl_Mode.TabIndex = 28;
			this.lbl_Mode.Text = "线路状态:";
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 12);
			this.label1.TabIndex = 24;
			this.label1.Text = "分机号:";
			this.lb_DN.AutoSize = true;
			this.lb_DN.Location = new System.Drawing.Point(61, 16);
			this.lb_DN.Name = "lb_DN";
			this.lb_DN.Size = new System.Drawing.Size(0, 12);
			this.lb_DN.TabIndex = 25;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(135, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 12);
			this.label3.TabIndex = 26;
			this.label3.Text = "姓名:";
			this.tabControl1.CanReorderTabs = true;
			this.tabControl1.Controls.Add(this.tabControlPanel9);
			this.tabControl1.Controls.Add(this.tabControlPanel5);
			this.tabControl1.Controls.Add(this.tabControlPanel10);
			this.tabControl1.Controls.Add(this.tabControlPanel4);
			this.tabControl1.Controls.Add(this.tabControlPanel8);
			this.tabControl1.Controls.Add(this.tabControlPanel3);
			this.tabControl1.Controls.Add(this.tabControlPanel2);
			this.tabControl1.Controls.Add(this.tabControlPanel1);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(255, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Bold);
			this.tabControl1.SelectedTabIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(690, 141);
			this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
			this.tabControl1.TabIndex = 46;
			this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControl1.Tabs.Add(this.tabItem1);
			this.tabControl1.Tabs.Add(this.tabItem8);
			this.tabControl1.Tabs.Add(this.tabItem2);
			this.tabControl1.Tabs.Add(this.tabItem3);
			this.tabControl1.Tabs.Add(this.tabItem9);
			this.tabControl1.Tabs.Add(this.tabItem4);
			this.tabControl1.Tabs.Add(this.tabItem10);
			this.tabControl1.Tabs.Add(this.tabItem5);
			this.tabControl1.Text = "呼叫";
			this.tabControlPanel9.Controls.Add(this.btn_out);
			this.tabControlPanel9.Controls.Add(this.btn_in);
			this.tabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel9.Location = new System.Drawing.Point(0, 25);
			this.tabControlPanel9.Name = "tabControlPanel9";
			this.tabControlPanel9.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel9.Size = new System.Drawing.Size(690, 116);
			this.tabControlPanel9.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel9.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel9.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel9.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel9.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			this.tabControlPanel9.Style.GradientAngle = 90;
			this.tabControlPanel9.TabIndex = 9;
			this.tabControlPanel9.TabItem = this.tabItem1;
			this.btn_out.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_out.Enabled = false;
			this.btn_out.Location = new System.Drawing.Point(134, 16);
			this.btn_out.Name = "btn_out";
			this.btn_out.Size = new System.Drawing.Size(100, 40);
			this.btn_out.TabIndex = 31;
			this.btn_out.Text = "签出";
			this.btn_out.Click += new System.EventHandler(this.btn_out_Click);
			this.btn_in.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_in.Enabled = false;
			this.btn_in.Location = new System.Drawing.Point(30, 16);
			this.btn_in.Name = "btn_in";
			this.btn_in.Size = new System.Drawing.Size(100, 40);
			this.btn_in.TabIndex = 30;
			this.btn_in.Text = "签入";
			this.btn_in.Click += new System.EventHandler(this.btn_in_Click);
			this.tabItem1.AttachedControl = this.tabControlPanel9;
			this.tabItem1.Name = "tabItem1";
			this.tabItem1.Text = "签入/签出";
			this.tabControlPanel5.Controls.Add(this.btn_send);
			this.tabControlPanel5.Controls.Add(this.rich_content);
			this.tabControlPanel5.Controls.Add(this.txt_agentid);
			this.tabControlPanel5.Controls.Add(this.txt_sendcont);
			this.tabControlPanel5.Controls.Add(this.groupBox2);
			this.tabControlPanel5.Controls.Add(this.label8);
			this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel5.Location = new System.Drawing.Point(0, 25);
			this.tabControlPanel5.Name = "tabControlPanel5";
			this.tabControlPanel5.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel5.Size = new System.Drawing.Size(690, 116);
			this.tabControlPanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel5.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel5.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			this.tabControlPanel5.Style.GradientAngle = 90;
			this.tabControlPanel5.TabIndex = 5;
			this.tabControlPanel5.TabItem = this.tabItem5;
			this.btn_send.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_send.Location = new System.Drawing.Point(586, 37);
			this.btn_send.Name = "btn_send";
			this.btn_send.Size = new System.Drawing.Size(62, 23);
			this.btn_send.TabIndex = 44;
			this.btn_send.Text = "发消息";
			this.btn_send.Click += new System.EventHandler(this.btn_send_Click);
			this.rich_content.Border.Class = "TextBoxBorder";
			this.rich_content.Location = new System.Drawing.Point(3, 11);
			this.rich_content.Multiline = true;
			this.rich_content.Name = "rich_content";
			this.rich_content.ReadOnly = true;
			this.rich_content.Size = new System.Drawing.Size(347, 49);
			this.rich_content.TabIndex = 44;
			this.txt_agentid.Border.Class = "TextBoxBorder";
			this.txt_agentid.Location = new System.Drawing.Point(410, 10);
			this.txt_agentid.Name = "txt_agentid";
			this.txt_agentid.Size = new System.Drawing.Size(104, 21);
			this.txt_agentid.TabIndex = 43;
			this.txt_sendcont.Border.Class = "TextBoxBorder";
			this.txt_sendcont.Location = new System.Drawing.Point(355, 37);
			this.txt_sendcont.Name = "txt_sendcont";
			this.txt_sendcont.Size = new System.Drawing.Size(220, 21);
			this.txt_sendcont.TabIndex = 42;
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.radioButton1);
			this.groupBox2.Controls.Add(this.radioButton2);
			this.groupBox2.Location = new System.Drawing.Point(520, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(128, 29);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(13, 11);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(41, 16);
			this.radioButton1.TabIndex = 3;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "P2P";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(59, 11);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(47, 16);
			this.radioButton2.TabIndex = 4;
			this.radioButton2.Text = "广播";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(353, 13);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "对方工号:";
			this.tabItem5.AttachedControl = this.tabControlPanel5;
			this.tabItem5.Name = "tabItem5";
			this.tabItem5.Text = "消息";
			this.tabControlPanel10.Controls.Add(this.btn_backcall);
			this.tabControlPanel10.Controls.Add(this.btn_turncall);
			this.tabControlPanel10.Controls.Add(this.txt_turnnum);
			this.tabControlPanel10.Controls.Add(this.label4);
			this.tabControlPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel10.Location = new System.Drawing.Point(0, 25);
			this.tabControlPanel10.Name = "tabControlPanel10";
			this.tabControlPanel10.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel10.Size = new System.Drawing.Size(690, 116);
			this.tabControlPanel10.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel10.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel10.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel10.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel10.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			this.tabControlPanel10.Style.GradientAngle = 90;
			this.tabControlPanel10.TabIndex = 12;
			this.tabControlPanel10.TabItem = this.tabItem10;
			this.btn_backcall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_backcall.Location = new System.Drawing.Point(314, 15);
			this.btn_backcall.Name = "btn_backcall";
			this.btn_backcall.Size = new System.Drawing.Size(100, 40);
			this.btn_backcall.TabIndex = 40;
			this.btn_backcall.Text = "恢复呼叫";
			this.btn_backcall.Click += new System.EventHandler(this.btn_backcall_Click);
			this.btn_turncall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_turncall.Location = new System.Drawing.Point(208, 15);
			this.btn_turncall.Name = "btn_turncall";
			this.btn_turncall.Size = new System.Drawing.Size(100, 40);
			this.btn_turncall.TabIndex = 39;
			this.btn_turncall.Text = "呼叫转接";
			this.btn_turncall.Click += new System.EventHandler(this.btn_turncall_Click);
			this.txt_turnnum.Location = new System.Drawing.Point(39, 23);
			this.txt_turnnum.Name = "txt_turnnum";
			this.txt_turnnum.Size = new System.Drawing.Size(163, 21);
			this.txt_turnnum.TabIndex = 38;
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(4, 27);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 12);
			this.label4.TabIndex = 37;
			this.label4.Text = "号码:";
			this.tabItem10.AttachedControl = this.tabControlPanel10;
			this.tabItem10.Name = "tabItem10";
			this.tabItem10.Text = "转接";
			this.tabControlPanel4.Controls.Add(this.txt_num);
			this.tabControlPanel4.Controls.Add(this.btn_endthree);
			this.tabControlPanel4.Controls.Add(this.btn_startthree);
			this.tabControlPanel4.Controls.Add(this.label10);
			this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel4.Location = new System.Drawing.Point(0, 25);
			this.tabControlPanel4.Name = "tabControlPanel4";
			this.tabControlPanel4.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel4.Size = new System.Drawing.Size(690, 116);
			this.tabControlPanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel4.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel4.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			this.tabControlPanel4.Style.GradientAngle = 90;
			this.tabControlPanel4.TabIndex = 4;
			this.tabControlPanel4.TabItem = this.tabItem4;
			this.txt_num.Border.Class = "TextBoxBorder";
			this.txt_num.Location = new System.Drawing.Point(36, 23);
			this.txt_num.Name = "txt_num";
			this.txt_num.Size = new System.Drawing.Size(104, 21);
			this.txt_num.TabIndex = 45;
			this.btn_endthree.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_endthree.Location = new System.Drawing.Point(252, 15);
			this.btn_endthree.Name = "btn_endthree";
			this.btn_endthree.Size = new System.Drawing.Size(104, 40);
			this.btn_endthree.TabIndex = 43;
			this.btn_endthree.Text = "取消邀请";
			this.btn_endthree.Click += new System.EventHandler(this.btn_endthree_Click);
			this.btn_startthree.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_startthree.Location = new System.Drawing.Point(146, 15);
			this.btn_startthree.Name = "btn_startthree";
			this.btn_startthree.Size = new System.Drawing.Size(100, 40);
			this.btn_startthree.TabIndex = 42;
			this.btn_startthree.Text = "执行邀请";
			this.btn_startthree.Click += new System.EventHandler(this.btn_startthree_Click);
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Location = new System.Drawing.Point(4, 27);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(35, 12);
			this.label10.TabIndex = 10;
			this.label10.Text = "号码:";
			this.tabItem4.AttachedControl = this.tabControlPanel4;
			this.tabItem4.Name = "tabItem4";
			this.tabItem4.Text = "三方通话";
			this.tabControlPanel8.Controls.Add(this.btn_noclient);
			this.tabControlPanel8.Controls.Add(this.btn_client);
			this.tabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel8.Location = new System.Drawing.Point(0, 25);
			this.tabControlPanel8.Name = "tabControlPanel8";
			this.tabControlPanel8.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel8.Size = new System.Drawing.Size(690, 116);
			this.tabControlPanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel8.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel8.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel8.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel8.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			this.tabControlPanel8.Style.GradientAngle = 90;
			this.tabControlPanel8.TabIndex = 11;
			this.tabControlPanel8.TabItem = this.tabItem9;
			this.btn_noclient.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_noclient.Location = new System.Drawing.Point(133, 16);
			this.btn_noclient.Name = "btn_noclient";
			this.btn_noclient.Size = new System.Drawing.Size(100, 40);
			this.btn_noclient.TabIndex = 42;
			this.btn_noclient.Text = "取消静音";
			this.btn_noclient.Click += new System.EventHandler(this.btn_noclient_Click);
			this.btn_client.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_client.Location = new System.Drawing.Point(29, 16);
			this.btn_client.Name = "btn_client";
			this.btn_client.Size = new System.Drawing.Size(100, 40);
			this.btn_client.TabIndex = 41;
			this.btn_client.Text = "开始静音";
			this.btn_client.Click += new System.EventHandler(this.btn_client_Click);
			this.tabItem9.AttachedControl = this.tabControlPanel8;
			this.tabItem9.Name = "tabItem9";
			this.tabItem9.Text = "静音";
			this.tabControlPanel3.Controls.Add(this.btn_huifu);
			this.tabControlPanel3.Controls.Add(this.btn_baochi);
			this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
			this.tabControlPanel3.Name = "tabControlPanel3";
			this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel3.Size = new System.Drawing.Size(690, 116);
			this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel3.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			this.tabControlPanel3.Style.GradientAngle = 90;
			this.tabControlPanel3.TabIndex = 3;
			this.tabControlPanel3.TabItem = this.tabItem3;
			this.btn_huifu.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_huifu.Location = new System.Drawing.Point(133, 16);
			this.btn_huifu.Name = "btn_huifu";
			this.btn_huifu.Size = new System.Drawing.Size(100, 40);
			this.btn_huifu.TabIndex = 41;
			this.btn_huifu.Text = "恢 复";
			this.btn_huifu.Click += new System.EventHandler(this.btn_huifu_Click);
			this.btn_baochi.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_baochi.Location = new System.Drawing.Point(29, 16);
			this.btn_baochi.Name = "btn_baochi";
			this.btn_baochi.Size = new System.Drawing.Size(100, 40);
			this.btn_baochi.TabIndex = 40;
			this.btn_baochi.Text = "保  持";
			this.btn_baochi.Click += new System.EventHandler(this.btn_baochi_Click);
			this.tabItem3.AttachedControl = this.tabControlPanel3;
			this.tabItem3.Name = "tabItem3";
			this.tabItem3.Text = "保持\\恢复";
			this.tabControlPanel2.Controls.Add(this.btn_spare);
			this.tabControlPanel2.Controls.Add(this.btn_busy);
			this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
			this.tabControlPanel2.Name = "tabControlPanel2";
			this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel2.Size = new System.Drawing.Size(690, 116);
			this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			this.tabControlPanel2.Style.GradientAngle = 90;
			this.tabControlPanel2.TabIndex = 2;
			this.tabControlPanel2.TabItem = this.tabItem2;
			this.btn_spare.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_spare.Location = new System.Drawing.Point(132, 16);
			this.btn_spare.Name = "btn_spare";
			this.btn_spare.Size = new System.Drawing.Size(100, 40);
			this.btn_spare.TabIndex = 40;
			this.btn_spare.Text = "示 闲";
			this.btn_spare.Click += new System.EventHandler(this.btn_spare_Click);
			this.btn_busy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_busy.Location = new System.Drawing.Point(29, 16);
			this.btn_busy.Name = "btn_busy";
			this.btn_busy.Size = new System.Drawing.Size(100, 40);
			this.btn_busy.TabIndex = 39;
			this.btn_busy.Text = "示忙";
			this.btn_busy.Click += new System.EventHandler(this.btn_busy_Click);
			this.tabItem2.AttachedControl = this.tabControlPanel2;
			this.tabItem2.Name = "tabItem2";
			this.tabItem2.Text = "示忙\\示闲";
			this.tabControlPanel1.Controls.Add(this.txt_callnum);
			this.tabControlPanel1.Controls.Add(this.btn_cut);
			this.tabControlPanel1.Controls.Add(this.btn_callout);
			this.tabControlPanel1.Controls.Add(this.label7);
			this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
			this.tabControlPanel1.Name = "tabControlPanel1";
			this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
			this.tabControlPanel1.Size = new System.Drawing.Size(690, 116);
			this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
			this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
			this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
			this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
			this.tabControlPanel1.Style.GradientAngle = 90;
			this.tabControlPanel1.TabIndex = 10;
			this.tabControlPanel1.TabItem = this.tabItem8;
			this.txt_callnum.Border.Class = "TextBoxBorder";
			this.txt_callnum.Location = new System.Drawing.Point(36, 23);
			this.txt_callnum.Name = "txt_callnum";
			this.txt_callnum.Size = new System.Drawing.Size(182, 21);
			this.txt_callnum.TabIndex = 44;
			this.btn_cut.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_cut.Location = new System.Drawing.Point(328, 13);
			this.btn_cut.Name = "btn_cut";
			this.btn_cut.Size = new System.Drawing.Size(100, 40);
			this.btn_cut.TabIndex = 36;
			this.btn_cut.Text = "挂断";
			this.btn_cut.Click += new System.EventHandler(this.btn_cut_Click);
			this.btn_callout.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btn_callout.Location = new System.Drawing.Point(224, 13);
			this.btn_callout.Name = "btn_callout";
			this.btn_callout.Size = new System.Drawing.Size(100, 40);
			this.btn_callout.TabIndex = 35;
			this.btn_callout.Text = "外呼";
			this.btn_callout.Click += new System.EventHandler(this.btn_callout_Click);
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(4, 27);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(35, 12);
			this.label7.TabIndex = 33;
			this.label7.Text = "号码:";
			this.tabItem8.AttachedControl = this.tabControlPanel1;
			this.tabItem8.Name = "tabItem8";
			this.tabItem8.Text = "呼叫";
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.protocol_Communications1.ch = 0;
            this.protocol_Communications1.URL = null;
			this.protocol_Communications1.userID = null;
			base.Controls.Add(this.tabControl1);
			base.Controls.Add(this.panelEx1);
			base.Name = "UserControl1";
			base.Size = new System.Drawing.Size(945, 141);
			this.panelEx1.ResumeLayout(false);
			this.panelEx1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_line)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_seat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabControlPanel9.ResumeLayout(false);
			this.tabControlPanel5.ResumeLayout(false);
			this.tabControlPanel5.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabControlPanel10.ResumeLayout(false);
			this.tabControlPanel10.PerformLayout();
			this.tabControlPanel4.ResumeLayout(false);
			this.tabControlPanel4.PerformLayout();
			this.tabControlPanel8.ResumeLayout(false);
			this.tabControlPanel3.ResumeLayout(false);
			this.tabControlPanel2.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			this.tabControlPanel1.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
