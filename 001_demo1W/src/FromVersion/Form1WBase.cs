/*
 * Adds a lottery picker to the main form. Loading is chained: the planner completion stores the
 * planner data and requests lottery ids, then the id completion builds the drop-down and loads the
 * data for the saved lottery. Clicking the lottery label shows the drop-down's popup. A new choice
 * updates the label, the API and the saved config, clears the current plan state and reloads that
 * lottery's data.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using demo1W.Control_From;
using Socket.DataPackRecive;

namespace demo1W.FromVersion
{
    abstract class Form1WBase : MainForm
    {
        List<lotteryAndPlannerData> lotteryAndPlannerDatas;
        public Form1WBase()
        {
            // Calls GetLotteryText from the base constructor, so the subclass override runs before
            // any subclass constructor body; the override may also rewrite the saved lottery id.
            this.lbLotteryName.Text = GetLotteryText();
            this.lbLotteryName.Click += LbLotteryName_Click;
        }

        protected abstract string GetLotteryText();

        protected void LbLotteryName_Click(object sender, EventArgs e)
        {
            var popup = UserControl_DrowDown_Lottery.GetControl();
            popup.Show((Label)sender, true);

        }

        protected override void LoadPlanner()
        {
            // Subscribed before base.LoadPlanner starts loading, so the completion is handled even
            // if it is raised during that call.
            Login.SollaLioApi.EventPlannerLoadComPletion201 += SollaLioApi_EventPlannerLoadComPletion201;
            base.LoadPlanner();
        }

        private void SollaLioApi_EventPlannerLoadComPletion201(List<lotteryAndPlannerData> obj)
        {
            // Stored first because the lottery-id handler looks up entries in this list.
            lotteryAndPlannerDatas = obj;
            Login.SollaLioApi.EventLotteryIdLoadComPletion += HuangMaApi_EventLotteryIdLoadComPletion;
            Login.SollaLioApi.GetLotteryId();
        }

        private void HuangMaApi_EventLotteryIdLoadComPletion(List<LotteryId> obj)
        {
            // Controls are made on the UI thread, not on the socket's.
            if (InvokeRequired) { Invoke(new Action<List<LotteryId>>(HuangMaApi_EventLotteryIdLoadComPletion), obj); return; }
            // Not added to the form: constructing it registers the static Popup that
            // LbLotteryName_Click later shows through GetControl.
            var dropDown = new UserControl_DrowDown_Lottery(obj);
            dropDown.eventLotteryChange += DrowDown_eventLotteryChange;
            var selectlottery = lotteryAndPlannerDatas.Find(i => i.lotteryId == Tools.UserConfig.LotteryId);
            HuangMaApiOnEventPlannerLoadComPletion(selectlottery.lotteryData);
        }

        private void DrowDown_eventLotteryChange(string lottery,string name)
        {
            //防止重复选中同一彩种触发
            if (Login.SollaLioApi.lotteryId == lottery)
                return;
            lbLotteryName.Text = name;
            var selectlottery = lotteryAndPlannerDatas.Find(a => a.lotteryId == lottery);
            // Both the live API and the saved config take the new id before the old plan state is
            // cleared and the new lottery's data is loaded.
            Login.SollaLioApi.lotteryId = lottery;
            Tools.UserConfig.LotteryId = lottery;
            planData.Dis();
            Login.SollaLioApi.Phasecount = BtNo.Text;
            Login.SollaLioApi.Planner = name;
            Login.SollaLioApi.RemoveCheckPlanAll();
            HuangMaApiOnEventPlannerLoadComPletion(selectlottery.lotteryData);

        }
    }
}
