/*
 * History draw reply: a lid and its list of draws, each num plus number.
 */
using System.Collections.Generic;

namespace Socket.DataPackRecive
{
    public class historyPlays
    {
        public string lid;
        public List<historyPlay> historyPlay;

    }
    public class historyPlay
    {
        public string num;
        public string number;
    }
}
