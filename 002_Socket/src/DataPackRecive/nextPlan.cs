/*
 * Next-draw reply; next_time drives SollaLioMsgHandler's countdown to the next plan.
 */
using System;

namespace Socket.DataPackRecive
{
    public class nextPlan
    {
        public string num;
        public string number;
        public DateTime next_time;
        public DateTime date_time;
    }
}
