/*
 * Interfaces for showing a message, optionally with two extra strings, and for handing data and a
 * title to a view.
 */
using System.Net.Sockets;

namespace Socket.SocketBase
{
    public interface IMsgBox
    {
        void Show(string msg);
        void Show(string v1, string v2, string msg);
    }
    // 不同窗口的解析类接口, 目前和接受数据的设计 是一一对应的
    interface IMsgHandler
    {
        /****************
        * 返回首页的信息  
        */
        void ReceiveAnalyticDataToView(string data, string title);
    }

}
