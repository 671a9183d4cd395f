/*
 * Owns one TCP connection. The constructor connects at once and starts a background thread that
 * decodes UTF-8, splits the text at the separator string and hands each message to the
 * IMsgHandler. Outgoing messages get the same separator appended and are written under a lock. A
 * message titled quitLogin raises eventQuitLogin instead of reaching the handler, and handler
 * exceptions go to the IMsgBox. Network failures in either direction are swallowed. ThreadDispose
 * closes the client, which ends the reader.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Socket.SocketBase
{
    /// <summary>
    /// 连接服务器失败
    /// </summary>
    public class SockQuitException : Exception
    {
        public SockQuitException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// 与服务器的连接: 发送消息, 后台线程接收消息并交给解析类
    /// </summary>
    class SocketHandler
    {
        protected IMsgBox _msgBox;
        private readonly IMsgHandler _msgHandler;
        private readonly string _splitStr;
        private readonly TcpClient _client;
        private readonly NetworkStream _stream;
        private readonly object _sendLock = new object();
        /// <summary>
        /// The field is volatile because it is written on the caller's thread and read on the
        /// reader thread.
        /// </summary>
        private volatile bool _disposed;

        /// <summary>
        /// 服务器要求退出登录
        /// </summary>
        public event Action eventQuitLogin;

        public SocketHandler(string uri, int prot, IMsgHandler msgHandler, IMsgBox msgBox, string splitStr)
        {
            _msgHandler = msgHandler;
            _msgBox = msgBox;
            _splitStr = splitStr;
            try
            {
                // Connects synchronously, so the constructor blocks until the connection succeeds
                // or fails. A failure becomes SockQuitException, with the socket error as its
                // inner exception.
                _client = new TcpClient(uri, prot);
            }
            catch (SocketException ex)
            {
                throw new SockQuitException("无法连接服务器！", ex);
            }
            _stream = _client.GetStream();
            // The thread is a background thread, so it doesn't keep the process alive after the
            // windows close.
            var thread = new Thread(Receive) { IsBackground = true, Name = "接收线程" };
            thread.Start();
        }

        /// <summary>
        /// 发送消息, 连接已断开时不发送 (心跳会重连)
        /// </summary>
        public void Send(string msg)
        {
            // For example, with separator "##", Send("ping") writes the UTF-8 bytes of "ping##".
            byte[] bytes = Encoding.UTF8.GetBytes(msg + _splitStr);
            // Only IOException, ObjectDisposedException and SocketException are swallowed, so the
            // message is lost silently. Other exceptions reach the caller.
            try
            {
                // The lock keeps each message's bytes contiguous when several threads send at
                // once.
                lock (_sendLock)
                {
                    _stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is ObjectDisposedException || ex is SocketException)
            {
            }
        }

        /// <summary>
        /// 停止接收线程并关闭连接
        /// </summary>
        public void ThreadDispose()
        {
            // The flag is set before closing, so Dispatch drops anything the reader still has
            // buffered. The pending Read then fails, and the thread ends.
            _disposed = true;
            _client.Close();
        }

        private void Receive()
        {
            // A Decoder keeps partial multi-byte sequences between reads, so a character split
            // across two reads is still decoded correctly.
            var decoder = Encoding.UTF8.GetDecoder();
            var buffer = new byte[8192];
            // Sized for the worst case, so one GetChars call never overflows it.
            var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
            var text = new StringBuilder();
            try
            {
                int read;
                // Read returns 0 when the server closes the connection, which ends the thread. The
                // flag is checked only between reads.
                while (!_disposed && (read = _stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    text.Append(chars, 0, decoder.GetChars(buffer, 0, read, chars, 0));
                    string all = text.ToString();
                    int start = 0, end;
                    // For example, with separator "##" and buffered text a##b##c, a and b are
                    // dispatched and c waits for the next read.
                    while ((end = all.IndexOf(_splitStr, start, StringComparison.Ordinal)) >= 0)
                    {
                        // Dispatch runs on the reader thread, so handlers and events fire off the
                        // UI thread.
                        Dispatch(all.Substring(start, end - start));
                        start = end + _splitStr.Length;
                    }
                    // Removes only the consumed text and keeps any incomplete trailing message.
                    text.Remove(0, start);
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is ObjectDisposedException || ex is SocketException)
            {
            }
        }

        private void Dispatch(string msg)
        {
            if (_disposed)
            {
                return;
            }
            // The title is the text before the first space and the data is the rest. With no
            // space, as in "heartbeat", the whole message is the title and the data is empty.
            int space = msg.IndexOf(' ');
            string title = space < 0 ? msg : msg.Substring(0, space);
            string data = space < 0 ? "" : msg.Substring(space + 1);
            if (title == "quitLogin")
            {
                eventQuitLogin?.Invoke();
                return;
            }
            // Catching every handler exception means one bad message can't end the reader thread.
            try
            {
                _msgHandler.ReceiveAnalyticDataToView(data, title);
            }
            catch (Exception ex)
            {
                _msgBox.Show(ex.ToString(), title, data);
            }
        }
    }
}
