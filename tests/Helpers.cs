/*
 * MsgBox queues whatever the library shows so that a test can wait for each message in turn.
 * ServerTest gives each test class instance its own plan server and stops it on Dispose. Connect
 * and Login build SollaLioMsgHandler clients pointed at that server, and Login blocks until
 * eventLogin reports success. Waiter and Await are the pattern every test uses: create a
 * TaskCompletionSource, complete it from a library event, then wait on it with a time limit.
 */
using Socket.MsgHandler;
using Socket.SocketBase;
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Xunit;

namespace Tests
{
    /// <summary>Records what the library shows to the user.</summary>
    class MsgBox : IMsgBox
    {
        /// <summary>
        /// BlockingCollection lets the library's receiving thread add messages while the test
        /// thread takes them with a timeout; its default queue hands them out in the order shown.
        /// </summary>
        readonly BlockingCollection<string> _messages = new BlockingCollection<string>();
        public void Show(string msg) => _messages.Add(msg);
        /// <summary>
        /// The three parts are joined with single spaces, so ("a", "b", "c") is recorded as "a b
        /// c".
        /// </summary>
        public void Show(string v1, string v2, string msg) => _messages.Add(v1 + " " + v2 + " " + msg);

        public string Next(int seconds = 10)
        {
            // Fails the test with "no message shown" if nothing arrives within the given seconds,
            // which default to 10.
            Assert.True(_messages.TryTake(out var msg, TimeSpan.FromSeconds(seconds)), "no message shown");
            return msg;
        }

        /// <summary>
        /// Counts only messages not yet taken by Next, so a test can check that no extra message
        /// followed.
        /// </summary>
        public int Count => _messages.Count;
    }

    /// <summary>A plan server of its own for each test, on a free port.</summary>
    public abstract class ServerTest : IDisposable
    {
        internal PlanServer.Server Server;
        internal MsgBox Box = new MsgBox();

        protected ServerTest(double interval = 600)
        {
            // Port 0 is handed to the server, and Connect reads the port actually used back from
            // Server.Port; interval is passed through unchanged.
            Server = new PlanServer.Server(0, interval);
            Server.Start();
        }

        public void Dispose() => Server.Stop();

        internal SollaLioMsgHandler Connect(string softId = "11101") =>
            new SollaLioMsgHandler("127.0.0.1", Server.Port, softId, Box);

        internal SollaLioMsgHandler Login(string softId = "11101", string user = "demo", string password = "123456")
        {
            var api = Connect(softId);
            var logged = Waiter<bool>();
            // The handler is attached before Login is sent so that a fast answer is not missed.
            api.eventLogin += ok => logged.TrySetResult(ok);
            api.Login(user, password);
            Assert.True(Await(logged.Task));
            return api;
        }

        /// <summary>
        /// RunContinuationsAsynchronously keeps TrySetResult, called on the library's thread, from
        /// running the waiting test code inline on that thread.
        /// </summary>
        internal static TaskCompletionSource<T> Waiter<T>() => new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);

        internal static T Await<T>(Task<T> task, int seconds = 10)
        {
            // Fails with "timed out" rather than blocking forever; Result is read only after the
            // wait succeeded.
            Assert.True(task.Wait(TimeSpan.FromSeconds(seconds)), "timed out");
            return task.Result;
        }
    }
}
