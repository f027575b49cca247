/*
 * Connects two message helpers to the rig's server and checks three things. A message sent to one
 * user reaches only that user. A message sent to all reaches both users, the sender included.
 * After one helper shuts down, the server lists it with "0|" and it gets nothing more.
 */
using System.Collections.Concurrent;
using System.Linq;
using Xunit;

namespace Allerex.Tests.Cti
{
    public class MessagelHelperTests
    {
        [Fact]
        public void Sends_to_a_named_user_and_to_all_receives_and_shuts_down()
        {
            using (CtiRig rig = new CtiRig())
            {
                var a = rig.Helper("a");
                var b = rig.Helper("b");
                var gotA = new ConcurrentQueue<string>();
                var gotB = new ConcurrentQueue<string>();
                a.HaveMsg += gotA.Enqueue;
                b.HaveMsg += gotB.Enqueue;
                Assert.True(a.connect && b.connect);

                a.SendMsg("to b", "b");
                // Delivery runs on other threads, so every check waits on the queue instead of
                // reading it at once.
                CtiRig.WaitFor(() => gotB.Contains("to b"));
                a.SendMsg("to all");
                CtiRig.WaitFor(() => gotA.Contains("to all") && gotB.Contains("to all"));
                Assert.DoesNotContain("to b", gotA);

                b.ShutDown();
                CtiRig.WaitFor(() => rig.Find("b") == "0|");
                a.SendMsg("after", "*");
                CtiRig.WaitFor(() => gotA.Contains("after"));
                // Settle leaves time for a late delivery to arrive before the check that none
                // came.
                CtiRig.Settle();
                Assert.DoesNotContain("after", gotB);
            }
        }
    }
}
