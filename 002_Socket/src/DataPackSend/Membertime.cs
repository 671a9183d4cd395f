/*
 * Outgoing packet shape holding only a username string.
 */
namespace Socket.DataPackSend
{
    class Membertime
    {
        public string username;
    }
}
