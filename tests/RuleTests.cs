/*
 * Tests rules that need no plan server. A bare TcpListener plays the server and writes raw bytes
 * so that SollaLioMsgHandler's framing can be checked: each message is "command payload" ending in
 * "&sup;", and every message must raise its own event however the bytes are split across reads.
 * TimeTools' countdown formats are traced through days, hours, zero and negative spans. UseTimeEnd
 * is deserialized with Newtonsoft.Json from date text.
 */
using Newtonsoft.Json;
using Socket.DataPackRecive;
using Socket.MsgHandler;
using Socket.Tools;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests
{
    public class RuleTests
    {
        [Fact]
        public void SocketHandler_SplitsTheStreamIntoMessages()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The handler connects when it is constructed, so AcceptTcpClient below returns this
            // client's connection.
            var api = new SollaLioMsgHandler("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, "11101", new MsgBox());
            var games = ServerTest.Waiter<List<LotteryId>>();
            var qq = ServerTest.Waiter<CustomerServiceQQ>();
            var softad = ServerTest.Waiter<List<Softad>>();
            var due = ServerTest.Waiter<bool>();
            api.EventLotteryIdLoadComPletion += g => games.TrySetResult(g);
            api.EventCustomerServiceQQLoadComPlention += q => qq.TrySetResult(q);
            api.EventSoftAdLoadComPlention += s => softad.TrySetResult(s);
            api.eventUserDueHandle += () => due.TrySetResult(true);
            using (var client = listener.AcceptTcpClient())
            {
                var stream = client.GetStream();
                // one message over three reads, cut inside a character and inside the split string
                byte[] bytes = Encoding.UTF8.GetBytes("getLotteryId [{\"Lottery_id\":\"102\",\"Lottery_name\":\"北京pk10\"}]&sup;");
                // 0xE5 is the first byte of the first multi-byte character in the UTF-8 bytes, so
                // cut1 falls inside that character; cut2, three bytes from the end, falls inside
                // the trailing "&sup;".
                int cut1 = Array.IndexOf(bytes, (byte)0xE5) + 1, cut2 = bytes.Length - 3;
                foreach (var (from, to) in new[] { (0, cut1), (cut1, cut2), (cut2, bytes.Length) })
                {
                    stream.Write(bytes, from, to - from);
                    stream.Flush();
                    // The pause lets each part arrive as a separate read, so the handler has to
                    // join partial characters and a partial terminator.
                    Thread.Sleep(200);
                }
                Assert.Equal("北京pk10", ServerTest.Await(games.Task)[0].Lottery_name);
                // two messages and the quit order in one read
                bytes = Encoding.UTF8.GetBytes("customerServiceQQ {\"qq\":\"1\"}&sup;softad []&sup;quitLogin&sup;");
                stream.Write(bytes, 0, bytes.Length);
                Assert.Equal("1", ServerTest.Await(qq.Task).qq);
                Assert.Empty(ServerTest.Await(softad.Task));
                Assert.True(ServerTest.Await(due.Task));
            }
            listener.Stop();
        }

        [Fact]
        public void TimeTools_ShowDaysOnlyWhenThereAreAny_AndNeverANegativeSpan()
        {
            // Days are shown as "3天 " only when the span has any.
            Assert.Equal("3天 04:05:06", TimeTools.RemainingTimeShow(new TimeSpan(3, 4, 5, 6)));
            Assert.Equal("04:05:06", TimeTools.RemainingTimeShow(new TimeSpan(4, 5, 6)));
            // A negative span is shown as zero.
            Assert.Equal("00:00:00", TimeTools.RemainingTimeShow(TimeSpan.FromMinutes(-5)));

            Assert.Equal("00:00", TimeTools.LotteryTime(TimeSpan.Zero));
            // Below an hour LotteryTime shows only minutes and seconds, and from one hour up it
            // adds hours, so 1:05:06 gives "01:05:06".
            Assert.Equal("05:06", TimeTools.LotteryTime(new TimeSpan(0, 5, 6)));
            Assert.Equal("01:05:06", TimeTools.LotteryTime(new TimeSpan(1, 5, 6)));
            Assert.Equal("00:00", TimeTools.LotteryTime(TimeSpan.FromSeconds(-30)));
        }

        [Fact]
        public void CustomDataTimeFormate1_ReadsDateText()
        {
            // Both fields arrive as "yyyy-MM-dd HH:mm:ss" strings and must come out as DateTime
            // values.
            var time = JsonConvert.DeserializeObject<UseTimeEnd>("{\"over_time\":\"2026-12-31 23:59:58\",\"now_time\":\"2026-01-02 03:04:05\"}");
            Assert.Equal(new DateTime(2026, 12, 31, 23, 59, 58), time.over_time);
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), time.now_time);
        }
    }
}
