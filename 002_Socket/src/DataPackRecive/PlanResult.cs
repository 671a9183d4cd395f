/*
 * Plan-result reply shapes. PlanResultData carries the planDatas list that SollaLioMsgHandler's
 * plan-result events raise, and the group variant adds num and number. Every field except the
 * lists is a string.
 */
using System.Collections.Generic;

namespace Socket.DataPackRecive
{
    /// <summary>
    /// 计划每项
    /// </summary>
    public class PlanResult
    {
        public string planname;
        public string plan;
    }
    /// <summary>
    ///  历史开奖号
    /// </summary>
    public class PlanResultData
    {
        public string lid;
        public string planer;
        public List<PlanResult> planDatas;
        public string phasecount;

    }

    public class PlanResultDataQun
    {
        public string num;
        public string number;
        public string lid;
        public string planer;
        public List<PlanResult> planDatas;
        public string phasecount;
    }
}
