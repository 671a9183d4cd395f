/*
 * Pairs a lottery id with its planners and plans for newGetPlanner.
 */
namespace Socket.DataPackRecive
{
    public class lotteryAndPlannerData
    {
        public string lotteryId;
        public PlannerAndPlan lotteryData;
    }
}
