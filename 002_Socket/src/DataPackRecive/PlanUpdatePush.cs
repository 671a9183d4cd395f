/*
 * Update push; ReceivePlanUpdatePush reloads when lid matches lotteryId.
 */
namespace Socket.DataPackRecive
{
    class PlanUpdatePush
    {
        public string lid;
        public string plandate;
    }
}
