/*
 * Keeps the plan results the user has chosen, in the order chosen, and raises PlanDataChange after
 * each call that can change them. This happens even when nothing was removed or the list was
 * already empty, so a listener always redraws from the whole object. Entries are keyed by
 * planname, and ToStringToView renders them as text.
 */
using Socket.DataPackRecive;
using System;
using System.Collections.Generic;
using System.Linq;

namespace demo1W
{
    /// <summary>
    /// 已选计划的结果, 按选中的顺序; 每次改变都触发 PlanDataChange
    /// </summary>
    public class PlanData
    {
        /// <summary>
        /// Holds at most one entry per planname when filled through Add. SetAllPlan keeps the list
        /// as given, duplicates included.
        /// </summary>
        private readonly List<PlanResult> plans = new List<PlanResult>();
        public event Action<PlanData> PlanDataChange;

        /// <summary>
        /// 替换全部计划
        /// </summary>
        public void SetAllPlan(List<PlanResult> list)
        {
            plans.Clear();
            // The items are copied, so later changes to the caller's list don't reach this one. A
            // null list throws ArgumentNullException after the clear has already run.
            plans.AddRange(list);
            PlanDataChange?.Invoke(this);
        }

        /// <summary>
        /// 加入一个计划, 已有同名计划时替换它
        /// </summary>
        public void Add(PlanResult plan)
        {
            // Names match with ==, which is ordinal and case-sensitive. A replaced entry keeps its
            // position, so the chosen order holds.
            int index = plans.FindIndex(p => p.planname == plan.planname);
            if (index < 0)
                plans.Add(plan);
            else
                plans[index] = plan;
            PlanDataChange?.Invoke(this);
        }

        public void Remove(string planname)
        {
            // Removes every entry with that name. The event fires even when none matched.
            plans.RemoveAll(p => p.planname == planname);
            PlanDataChange?.Invoke(this);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Dis()
        {
            plans.Clear();
            PlanDataChange?.Invoke(this);
        }

        /// <summary>
        /// 每个计划: 名称一行, 然后计划内容
        /// </summary>
        public string ToStringToView()
        {
            // For example, plan A with text x and plan B with text y give A, x, B, y, each
            // followed by CRLF. An empty list gives an empty string.
            return string.Concat(plans.Select(p => p.planname + "\r\n" + p.plan + "\r\n"));
        }
    }
}
