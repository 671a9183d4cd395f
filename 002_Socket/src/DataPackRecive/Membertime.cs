/*
 * Membership-time reply; UserBaseMsgHandler.ReceiveMembertime reads the expiry and server time
 * from it.
 */
using System;

namespace Socket.DataPackRecive
{
    class Membertime
    {
        public DateTime over_time;
        public DateTime now_time;
        public int score;

    }
}
