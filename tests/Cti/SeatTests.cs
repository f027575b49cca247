/*
 * Drives the seat control hosted in SeatForm by clicking its buttons and reading its private
 * fields through CtiRig.Field. Meanwhile the rig plays the telephony side through text commands
 * such as offhook, hangup and ring. The tests cover signing in and out, busy and free, dialing
 * with a running talk clock, hanging up, hold, mute, transfer, three-party talk, text messages
 * between two seats, and inbound ring and queue events. Every step waits on the notice label, the
 * line state or an event queue, because the control updates from other threads.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using SeatHost;
using SelsaNia;
using Xunit;

namespace Allerex.Tests.Cti
{
    /// <summary>
    /// The seat control as the example host joins it, driven through its buttons.
    /// </summary>
    public class SeatTests
    {
        /// <summary>
        /// Notice reads the content of the lbltimer1 field, where the control shows the result
        /// message of its last command.
        /// </summary>
        static string Notice(SeatForm form)
        {
            return CtiRig.Field<lbltimer>(form.Seat, "lbltimer1").content;
        }

        static string Text(SeatForm form, string box)
        {
            return CtiRig.Field<TextBoxX>(form.Seat, box).Text;
        }

        /// <summary>
        /// Dial hooks CallOutContentEvent and has the rig take channel 5 off hook, which enables
        /// btn_callout. It then types the number and clicks the button. It returns only once the
        /// control's RecordID matches the event's and its line state shows 通话.
        /// </summary>
        static CalloutContent Dial(CtiRig rig, SeatForm form, string number)
        {
            CalloutContent content = null;
            form.Protocol.CallOutContentEvent += (sender, e) => content = e;
            rig.Cti.Command("offhook 5");
            CtiRig.WaitFor(() => CtiRig.Field<Button>(form.Seat, "btn_callout").Enabled);
            CtiRig.Field<TextBoxX>(form.Seat, "txt_callnum").Text = number;
            CtiRig.Click(form, "btn_callout");
            CtiRig.WaitFor(() => content != null && form.Seat.RecordID == content.RecordID && form.Seat.LineState == "通话");
            return content;
        }

        [Fact]
        public void Signs_in_sets_busy_and_free_and_signs_out()
        {
            using (CtiRig rig = new CtiRig())
            {
                SeatForm form = rig.Seat(5, "8001");
                // AgentStatus is compared as an int: 34 after sign-in, 27 after busy, -27 after
                // free, and 35 after sign-out.
                CtiRig.WaitFor(() => (int)form.Protocol.AgentStatus == 34);
                Assert.Equal("签入成功", Notice(form));

                CtiRig.Click(form, "btn_busy");
                CtiRig.WaitFor(() => Notice(form) == "示忙成功" && (int)form.Protocol.AgentStatus == 27);
                CtiRig.Click(form, "btn_spare");
                CtiRig.WaitFor(() => Notice(form) == "示闲成功" && (int)form.Protocol.AgentStatus == -27);

                CtiRig.Click(form, "btn_out");
                CtiRig.WaitFor(() => Notice(form) == "签出成功" && (int)form.Protocol.AgentStatus == 35);
                // After sign-out, sending is disabled and the sign-in button is enabled again.
                Assert.False(CtiRig.Field<Button>(form.Seat, "btn_send").Enabled);
                Assert.True(CtiRig.Field<Button>(form.Seat, "btn_in").Enabled);
            }
        }

        [Fact]
        public void Calls_out_with_full_width_digits_times_the_talk_keeps_the_record_id_and_hangs_up()
        {
            using (CtiRig rig = new CtiRig())
            {
                SeatForm form = rig.Seat(5, "8001");
                // The number is typed in full-width digits, and the outgoing event carries the
                // same 11 digits in ASCII.
                CalloutContent content = Dial(rig, form, "１３８００１３８０００");
                Assert.Equal("13800138000", content.strCalledNum);
                // The control names its recording after the call's RecordID, as rec/ plus the id
                // plus .wav.
                Assert.Equal("rec/" + content.RecordID + ".wav", form.Seat.RecName);
                // TalkPick is set while the call is up, and the talk clock reaches 00:00:01 after
                // one second.
                Assert.NotNull(form.Seat.TalkPick);
                CtiRig.WaitFor(() => form.Seat.TalkDuration == "00:00:01");

                CtiRig.Click(form, "btn_cut");
                // Clicking btn_cut sets the line state back to 空闲, resets the clock label to
                // 00:00:00 and clears TalkPick.
                CtiRig.WaitFor(() => form.Seat.LineState == "空闲" && CtiRig.Field<Label>(form.Seat, "lbltime").Text == "00:00:00");
                Assert.Null(form.Seat.TalkPick);
            }
        }

        [Fact]
        public void Hangs_up_by_itself_after_the_end_of_call_message()
        {
            using (CtiRig rig = new CtiRig())
            {
                SeatForm form = rig.Seat(5, "8001");
                Dial(rig, form, "13800");
                int hangUps = 0;
                // The counter is hooked after Dial, so only hang-ups that come after the call is
                // up are counted.
                form.Protocol.OnSeatHangonEvent += (result, flag, error) => hangUps++;

                // When the rig hangs up channel 5, the control answers with exactly one hang-up of
                // its own. The control then leaves ForeHook at 0.
                rig.Cti.Command("hangup 5");
                CtiRig.WaitFor(() => hangUps == 1 && form.Seat.LineState == "空闲");
                Assert.Equal(0, form.Seat.ForeHook);
            }
        }

        [Fact]
        public void Holds_mutes_transfers_and_invites_a_third_party_and_cancels_each()
        {
            using (CtiRig rig = new CtiRig())
            {
                SeatForm form = rig.Seat(5, "8001");
                Dial(rig, form, "13800");
                var replies = new ConcurrentQueue<string>();
                form.Protocol.OnSetHoldEvent += (result, flag, error) => replies.Enqueue("hold " + result + " " + flag);
                form.Protocol.OnSetMuteEvent += (result, flag, error) => replies.Enqueue("mute " + result + " " + flag);
                form.Protocol.OnTranSeatEvent += (result, flag, error) => replies.Enqueue("transfer " + result + " " + flag);
                form.Protocol.OnThreeTalkEvent += (result, flag, error) => replies.Enqueue("three " + result + " " + flag);
                // The transfer and three-party numbers go into their boxes before the buttons that
                // use them are clicked.
                CtiRig.Field<TextBoxX>(form.Seat, "txt_turnnum").Text = "8002";
                CtiRig.Field<TextBoxX>(form.Seat, "txt_num").Text = "8003";

                // Hold changes the line state to 挂起, and the cancel button restores 通话.
                CtiRig.Click(form, "btn_baochi");
                CtiRig.WaitFor(() => replies.Count == 1 && Notice(form) == "保持成功" && form.Seat.LineState == "挂起");
                CtiRig.Click(form, "btn_huifu");
                CtiRig.WaitFor(() => replies.Count == 2 && Notice(form) == "取消成功" && form.Seat.LineState == "通话");
                // The buttons come in set-and-cancel pairs. Each click waits for one more reply,
                // so index 0 waits for a count of 3, after the two hold replies.
                string[] buttons = { "btn_client", "btn_noclient", "btn_turncall", "btn_backcall", "btn_startthree", "btn_endthree" };
                for (int i = 0; i < buttons.Length; i++)
                {
                    CtiRig.Click(form, buttons[i]);
                    CtiRig.WaitFor(() => replies.Count == i + 3);
                }
                // Every pair answers result 0, first with flag 1 and then with flag 0.
                Assert.Equal(new[] { "hold 0 1", "hold 0 0", "mute 0 1", "mute 0 0", "transfer 0 1", "transfer 0 0", "three 0 1", "three 0 0" }, replies);
            }
        }

        [Fact]
        public void A_text_message_to_one_seat_and_to_all_reaches_the_other_seat()
        {
            using (CtiRig rig = new CtiRig())
            {
                SeatForm a = rig.Seat(5, "8001");
                SeatForm b = rig.Seat(6, "8002");
                // radioButton1 sends to the seat id typed in txt_agentid, and radioButton2 sends
                // to all.
                CtiRig.Field<RadioButton>(a.Seat, "radioButton1").Checked = true;
                CtiRig.Field<TextBoxX>(a.Seat, "txt_agentid").Text = "8002";
                CtiRig.Field<TextBoxX>(a.Seat, "txt_sendcont").Text = "你好";
                CtiRig.Click(a, "btn_send");
                // The receiving seat shows the sender's id, a colon and the text.
                CtiRig.WaitFor(() => Text(b, "rich_content").Contains("8001: 你好"));

                CtiRig.Field<RadioButton>(a.Seat, "radioButton2").Checked = true;
                CtiRig.Field<TextBoxX>(a.Seat, "txt_sendcont").Text = "大家好";
                CtiRig.Click(a, "btn_send");
                CtiRig.WaitFor(() => Text(a, "rich_content").Contains("8001: 大家好") && Text(b, "rich_content").Contains("8001: 大家好"));
                // The sender's own box shows the message sent to all, but not the one sent to a
                // single seat.
                Assert.DoesNotContain("8001: 你好", Text(a, "rich_content"));
            }
        }

        [Fact]
        public void Ring_queue_hand_over_and_end_of_call_events_reach_the_host()
        {
            using (CtiRig rig = new CtiRig())
            {
                SeatForm form = rig.Seat(5, "8001");
                var events = new ConcurrentDictionary<string, string>();
                form.Protocol.LineRingEvent += (sender, e) => events["ring"] = e.callerNo + " " + e.OrgCalledNo;
                form.Protocol.InQueueEvent += (sender, e) => events["in queue"] = e.strCallerNum + " " + e.QueLen;
                form.Protocol.OutQueueEvent += (sender, e) => events["out of queue"] = e.callerNo + " " + e.AgentID;
                form.Protocol.CallcomeInEvent += (sender, e) => events["hand-over"] = e.AgentID + " " + e.calledCh;
                string recFile = null;
                form.Protocol.CallinContentEvent += (sender, e) => { recFile = e.RecFile; events["content"] = e.strCallerNum + " " + e.calledCh; };
                form.Protocol.EndCallContentEvent += (sender, e) => events["end"] = e.IsAcdIn + " " + e.AcdNo;

                // The ring command takes the caller and the called number. Ring, queue-in,
                // queue-out and hand-over all arrive before the seat shows 振铃 and a notice naming
                // the caller.
                rig.Cti.Command("ring 13900 95555");
                CtiRig.WaitFor(() => events.Count == 4 && form.Seat.LineState == "振铃" && Notice(form) == "来电 13900");
                rig.Cti.Command("offhook 5");
                // After offhook, the control takes its recording name from the record file in
                // CallinContent.
                CtiRig.WaitFor(() => events.ContainsKey("content") && form.Seat.LineState == "通话" && form.Seat.RecName == recFile);
                rig.Cti.Command("hangup 5");
                // The far end hung up a call the seat did not dial: its channel is idle again, the clock stopped.
                CtiRig.WaitFor(() => events.ContainsKey("end") && form.Seat.LineState == "空闲" && CtiRig.Field<Label>(form.Seat, "lbltime").Text == "00:00:00");

                Assert.Equal("13900 95555", events["ring"]);
                // The caller waited as the only call in the queue, then left it for agent 8001,
                // who takes it on channel 5.
                Assert.Equal("13900 1", events["in queue"]);
                Assert.Equal("13900 8001", events["out of queue"]);
                Assert.Equal("8001 5", events["hand-over"]);
                Assert.Equal("13900 5", events["content"]);
                // The end event marks the call as having come through the queue, with both values
                // 1.
                Assert.Equal("1 1", events["end"]);
            }
        }
    }
}
