/*
 * Older getPlanner reply: planner names plus plans, each a title with content strings.
 */
using System.Collections.Generic;

namespace Socket.DataPackRecive
{
    public class PlannerAndPlan
    {

        public List<string> planer;
        public List<Plan> planname;


    }

    public class Plan
    {
        public string title;
        public List<string> content;
    }
}
