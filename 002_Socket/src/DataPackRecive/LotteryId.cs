/*
 * Lottery id and name pair; SollaLioMsgHandler caches a list of these in LotteryAndId.
 */
namespace Socket.DataPackRecive
{
    public class LotteryId
    {

        public string Lottery_id;
        public string Lottery_name;

    }
}
