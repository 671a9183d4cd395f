/*
 * Checks how PlanData keeps chosen plans, and which game a Form11201 settles on when it is built.
 * PlanData is exercised on its own. The edition test runs under the shared UI server, sets the
 * static login client and the saved game, and then reads back the label and both stored ids.
 */
using demo1W;
using demo1W.FromVersion;
using Socket.DataPackRecive;
using Socket.MsgHandler;
using System.Collections.Generic;
using System.Windows.Forms;
using Tools;
using Xunit;

namespace Tests
{
    public class PlanDataTests
    {
        [Fact]
        public void PlanData_KeepsTheChosenPlansInOrder_AndTellsEveryChange()
        {
            var data = new PlanData();
            int changes = 0;
            // Every change raises PlanDataChange with the PlanData itself as the argument.
            data.PlanDataChange += d => { Assert.Same(data, d); changes++; };
            data.Add(new PlanResult { planname = "冠军", plan = "a" });
            data.Add(new PlanResult { planname = "亚军", plan = "b" });
            // Adding a name that is already present replaces its plan in place, so "冠军" keeps
            // first position with plan "c" and the view stays two entries long.
            data.Add(new PlanResult { planname = "冠军", plan = "c" });
            Assert.Equal("冠军\r\nc\r\n亚军\r\nb\r\n", data.ToStringToView());
            data.Remove("冠军");
            Assert.Equal("亚军\r\nb\r\n", data.ToStringToView());
            // SetAllPlan discards the earlier entries, leaving only "第三名".
            data.SetAllPlan(new List<PlanResult> { new PlanResult { planname = "第三名", plan = "d" } });
            Assert.Equal("第三名\r\nd\r\n", data.ToStringToView());
            data.Dis();
            Assert.Equal("", data.ToStringToView());
            // Six changes in all: three Adds, one Remove, one SetAllPlan and one Dis.
            Assert.Equal(6, changes);
        }
    }

    public class EditionTests : UiTest
    {
        public EditionTests(UiServer ui) : base(ui) { }

        [Fact]
        public void UnknownSavedGame_FallsToTheEditionDefault_AKnownOneStays()
        {
            // The form reads the static demo1W.Login.SollaLioApi, so a client with soft id "11201"
            // must be in place before it is built.
            demo1W.Login.SollaLioApi = new SollaLioMsgHandler("127.0.0.1", Server.Port, "11201", new MsgBox());
            UserConfig.LotteryId = "102";
            demo1W.Login.SollaLioApi.lotteryId = "102";
            var form = new Form11201();
            Assert.Equal("广东十一选五", Find<Label>(form, "lbLotteryName").Text);
            // The unknown saved game "102" is replaced by "302" in both UserConfig and the client.
            Assert.Equal("302", UserConfig.LotteryId);
            Assert.Equal("302", demo1W.Login.SollaLioApi.lotteryId);

            UserConfig.LotteryId = "107";
            demo1W.Login.SollaLioApi.lotteryId = "107";
            form = new Form11201();
            Assert.Equal("德国pk10", Find<Label>(form, "lbLotteryName").Text);
            // A game the edition knows, "107", is kept unchanged in both places.
            Assert.Equal("107", UserConfig.LotteryId);
            Assert.Equal("107", demo1W.Login.SollaLioApi.lotteryId);
        }
    }
}
