/*
 * Drives Protocol_Communications against the CtiRig's message and telephony server. The tests
 * cover connecting and shutting down, the user-id rule, port parsing in StartListen, which replies
 * get raised, supervisor commands, and CTI queries. Events are raised off the test thread, so
 * handlers collect them in concurrent queues. Each command is followed by a WaitFor on the queue
 * count, so replies are checked in the order the commands were sent.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using SelsaNia;
using Xunit;

namespace Allerex.Tests.Cti
{
    public class ProtocolTests
    {
        [Fact]
        public void Connects_to_the_message_server_and_disconnects()
        {
            using (CtiRig rig = new CtiRig())
            {
                var pc = new Protocol_Communications();
                bool connected = false;
                pc.MsgConnectEvent += () => connected = true;
                // ConnectMsg raises MsgConnectEvent before it returns, so connected is checked
                // without waiting. The server then lists the user with a leading "1|".
                pc.ConnectMsg(5, rig.Url, "seat5");
                Assert.True(connected);
                Assert.StartsWith("1|", rig.Find("seat5"));

                pc.ShutDown();
                // After ShutDown, the server's entry changes to "0|" only after a delay, hence the
                // wait.
                CtiRig.WaitFor(() => rig.Find("seat5") == "0|");
            }
        }

        [Fact]
        public void A_user_id_with_a_space_comma_or_star_is_refused()
        {
            using (CtiRig rig = new CtiRig())
            {
                // Each id holds exactly one of the three refused characters.
                foreach (string userID in new[] { "seat 5", "seat,5", "seat*" })
                {
                    var pc = new Protocol_Communications();
                    var raised = new List<string>();
                    pc.OnErrorMsgEvent += raised.Add;
                    pc.MsgDisconnectEvent += raised.Add;
                    pc.ConnectMsg(5, rig.Url, userID);
                    // A refused id raises the error message and then the sign-in failure message,
                    // in that order, and nothing more on either event.
                    Assert.Equal(new[] { "用户编号不能包含空格,星号或者逗号", "签入消息服务器失败" }, raised);
                }
                Assert.StartsWith("1|", rig.Find("*"));
            }
        }

        [Fact]
        public void A_url_without_a_valid_port_makes_StartListen_return_minus_one_and_raise_nothing()
        {
            // One port is not a number, and 70000 is above 65535, the largest TCP port.
            foreach (string url in new[] { "ip:127.0.0.1 port:x", "ip:127.0.0.1 port:70000" })
            {
                var pc = new Protocol_Communications { URL = url };
                var raised = new List<string>();
                pc.OnErrorMsgEvent += raised.Add;
                pc.MsgDisconnectEvent += raised.Add;
                pc.MsgInfoEvent += raised.Add;
                pc.MsgConnectEvent += () => raised.Add("connect");
                // Both URLs make StartListen return -1 without raising any of the four hooked
                // events.
                Assert.Equal(-1, pc.StartListen("seat5"));
                Assert.Empty(raised);
            }
        }

        [Fact]
        public void Replies_before_sign_in_and_for_another_channel_raise_nothing_but_the_sign_in_reply()
        {
            using (CtiRig rig = new CtiRig())
            {
                var pc = rig.Connect(5);
                var raised = new ConcurrentQueue<string>();
                pc.OnSetHoldEvent += (result, flag, error) => raised.Enqueue("hold " + result + " " + error);
                pc.OnLogInEvent += (result, error) => raised.Enqueue("login " + result);

                // A hold sent before LogIn gets no reply. Settle gives a stray reply time to show
                // up.
                pc.SetHold(5, 1);
                CtiRig.Settle();
                pc.LogIn("8001", 1, 1, 0);
                CtiRig.WaitFor(() => pc.isLogin);
                // This seat signed in on channel 5, so the hold for channel 6 is dropped. The hold
                // for channel 5 is answered with -1 and the no-call error, because no call is up.
                pc.SetHold(6, 1);
                pc.SetHold(5, 1);
                CtiRig.WaitFor(() => raised.Count == 2);
                CtiRig.Settle();
                Assert.Equal(new[] { "login 0", "hold -1 通道无通话" }, raised);
            }
        }

        [Fact]
        public void Supervisor_commands_get_their_replies()
        {
            using (CtiRig rig = new CtiRig())
            {
                // The agent signs in on channel 5 and the supervisor on channel 7, and every
                // supervisor command names the agent by its id.
                var agent = rig.SignIn(5, "8001");
                var supervisor = rig.SignIn(7, "9001");
                var replies = new ConcurrentQueue<string>();
                supervisor.OnListenEvent += (result, flag, error) => replies.Enqueue("listen " + result + " " + flag);
                supervisor.OnBreakinEvent += (result, flag, error) => replies.Enqueue("breakin " + result + " " + flag);
                supervisor.OnTakeoverEvent += (result, error) => replies.Enqueue("takeover " + result);
                supervisor.OnRemoveEvent += (result, error) => replies.Enqueue("remove " + result);
                supervisor.OnSeatPickupEvent += (result, error) => replies.Enqueue("pickup " + result);
                supervisor.OnSeatHangonEvent += (result, flag, error) => replies.Enqueue("hang up " + result);
                var agentCalls = new ConcurrentQueue<string>();
                agent.CallOutContentEvent += (sender, e) => agentCalls.Enqueue("out " + e.strCalledNum);
                agent.EndCallContentEvent += (sender, e) => agentCalls.Enqueue("end " + e.ForceOnhook);
                agent.CallcomeInEvent += (sender, e) => agentCalls.Enqueue("ring " + e.strCallerNum);
                bool taken = false;
                CallinContent picked = null;
                // taken turns true once the supervisor's hook state reaches Cs_Confer after
                // Takeover.
                supervisor.OnHookStateChangedEvent += (sender, e) => taken |= e.chState == ChState.Cs_Confer;
                supervisor.CallinContentEvent += (sender, e) => picked = e;

                // The agent dials first so there is a live call to listen in on, break into and
                // take over.
                agent.DailOut("", "13800");
                CtiRig.WaitFor(() => agentCalls.Count == 1);
                supervisor.Listen("8001", 1);
                CtiRig.WaitFor(() => replies.Count == 1);
                supervisor.Breakin("8001", 0);
                CtiRig.WaitFor(() => replies.Count == 2);
                supervisor.Takeover("8001");
                CtiRig.WaitFor(() => replies.Count == 3 && taken);

                agent.DailOut("", "13801");
                CtiRig.WaitFor(() => agentCalls.Count == 2);
                supervisor.Remove("8001");
                // Remove answers the supervisor and also ends the agent's second call, whose end
                // event carries ForceOnhook 1.
                CtiRig.WaitFor(() => replies.Count == 4 && agentCalls.Count == 3);

                supervisor.SeatHangon(1);
                CtiRig.WaitFor(() => replies.Count == 5);
                // The rig rings a new call. The agent sees it first, then SeatPickup moves it to
                // the supervisor, whose CallinContent reports channel 7.
                rig.Cti.Command("ring 13900");
                CtiRig.WaitFor(() => agentCalls.Count == 4);
                supervisor.SeatPickup();
                CtiRig.WaitFor(() => replies.Count == 6 && picked != null);

                // Each reply shows the result, and for Listen and Breakin the flag sent with the
                // command.
                Assert.Equal(new[] { "listen 0 1", "breakin 0 0", "takeover 0", "remove 0", "hang up 0", "pickup 0" }, replies);
                Assert.Equal(new[] { "out 13800", "out 13801", "end 1", "ring 13900" }, agentCalls);
                Assert.Equal(7, picked.calledCh);
            }
        }

        [Fact]
        public void CTI_queries_get_their_replies()
        {
            using (CtiRig rig = new CtiRig())
            {
                var pc = rig.SignIn(5, "8001");
                var replies = new ConcurrentQueue<string>();
                pc.GetCTInfoEvent += (n, s, f, v) => replies.Enqueue(n + " " + s + " " + f + " " + v);
                pc.GetACDInfoEvent += replies.Enqueue;
                pc.GetCTILineInfoEvent += replies.Enqueue;
                pc.GetSeatLineInfoEvent += replies.Enqueue;
                bool calling = false;
                pc.CallOutContentEvent += (sender, e) => calling = true;
                // A call is made first so the line and seat queries have a talking channel to
                // report.
                pc.DailOut("", "13800");
                CtiRig.WaitFor(() => calling);

                pc.GetCTInfo();
                CtiRig.WaitFor(() => replies.Count == 1);
                pc.GetACDInfo();
                CtiRig.WaitFor(() => replies.Count == 2);
                pc.GetCTILineInfo();
                CtiRig.WaitFor(() => replies.Count == 3);
                pc.GetSeatLineInfo();
                CtiRig.WaitFor(() => replies.Count == 4);
                // Each query fills exactly one queue entry, and GetCTInfo's four values are joined
                // by spaces.
                Assert.Equal(new[] { "8 1 7 1", "1:8001", "100:5:通话", "5:8001:通话" }, replies);
            }
        }
    }
}
