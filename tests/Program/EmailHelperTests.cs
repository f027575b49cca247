/*
 * Sends real mail through EmailHelper.SendEmailEx to a local SMTP debugging server, which runs as
 * a Python aiosmtpd process. The process's printed output is collected and searched for the
 * headers, the HTML body type and the encoded attachment. A second test sends to a port where
 * nothing is started and expects failure with an error text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Allerex.SMS.Win.commonclass;
using Xunit;
using Model = Allerex.SMS.Model;

namespace Allerex.Tests.Program
{
    public class EmailHelperTests
    {
        static Model.u_mail Account(int port)
        {
            return new Model.u_mail { smtpServer = "127.0.0.1", SMTPPort = port, username = "sales", pwd = "pw", Email = "sales@allerex.test" };
        }

        [Fact]
        public void Sends_an_html_mail_with_its_attachment_to_the_smtp_server()
        {
            var received = new StringBuilder();
            // -u keeps Python's output unbuffered, so each line reaches OutputDataReceived as soon
            // as it is printed.
            var server = new Process { StartInfo = new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2525")
                { UseShellExecute = false, RedirectStandardOutput = true } };
            // Output arrives on another thread, so appends and reads lock the same builder.
            server.OutputDataReceived += (s, e) => { lock (received) received.AppendLine(e.Data); };
            server.Start();
            server.BeginOutputReadLine();
            string file = Path.Combine(Path.GetTempPath(), "报价单" + server.Id + ".txt");
            try
            {
                // Waits up to ten seconds, 100 tries of 100 ms, for the server to accept
                // connections.
                for (int i = 0; i < 100 && !Listening(2525); i++) Thread.Sleep(100);
                File.WriteAllText(file, "attached-" + server.Id);
                string error;
                // The second attachment path does not exist, yet the send succeeds with an empty
                // error, so missing files are skipped.
                bool sent = new EmailHelper { Email = "reply@allerex.test", TimeOut = 10000 }.SendEmailEx(Account(2525),
                    "customer@allerex.test", "Offer " + server.Id, "<b>您好</b>", new[] { file, "/no/such/file" }, false, out error);

                Assert.True(sent, error);
                Assert.Equal("", error);
                // END MESSAGE is printed after each received message; the wait lasts up to five
                // seconds.
                for (int i = 0; i < 50 && !Has(received, "END MESSAGE"); i++) Thread.Sleep(100);
                string mail = received.ToString();
                Assert.Contains("Subject: Offer " + server.Id, mail);
                // Reply-To comes from EmailHelper.Email, not from the account.
                Assert.Contains("Reply-To: reply@allerex.test", mail);
                Assert.Contains("text/html", mail);
                // The attachment appears as base64 of its UTF-8 bytes.
                Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("attached-" + server.Id)), mail);
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                File.Delete(file);
            }
        }

        [Fact]
        public void Returns_false_with_the_error_text_when_no_server_listens()
        {
            string error;
            Assert.False(new EmailHelper().SendEmailEx(Account(2599), "customer@allerex.test", "Offer", "<b>您好</b>",
                new string[0], false, out error));
            Assert.NotEmpty(error);
        }

        static bool Listening(int port)
        {
            // A successful connect means something listens; a refusal shows up as SocketException.
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        static bool Has(StringBuilder text, string part)
        {
            lock (text) return text.ToString().Contains(part);
        }
    }
}
