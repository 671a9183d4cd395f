/*
 * Builds a scrollable grid of toggle buttons, one per string in each plan's content, and tracks
 * which ones are checked. The constructor rescales the font for screen DPI and wires a handler
 * that attaches a finished panel to this control. It then calls CreatUserControl, which lays the
 * buttons out five to a row on a fresh panel and raises that event. Each button's Click moves it
 * into or out of checkPlanList, so listeners on that list see selections as they happen.
 */
using demo1W;
using Socket.DataPackRecive;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindowsFormsControlLibrary控件库;

namespace demo1W.Control_From._1W
{
    public partial class UserControl_MainFrom_Plan_1W : UserControl
    {
        readonly List<Plan> plans;
        static readonly Point planLocation = new Point(0, 0);
        private event Action<DoubleBufferUserControl> eventUserControlLoadEnd;

        public CheckPlanList checkPlanList = new CheckPlanList();
        private List<UserControl_PlanButton> allPlan = new List<UserControl_PlanButton>();
        private DoubleBufferUserControl UserControlPlan = new DoubleBufferUserControl();
        private readonly Size size = new Size(134, 30);
        public UserControl_MainFrom_Plan_1W(List<Plan> plans)
        {
            InitializeComponent();
            // Multiplies the size by 96 over the horizontal DPI, so at 120 DPI the font becomes
            // 0.8 of its size.
            using (var g = CreateGraphics())
                Font = new Font(Font.Name,Font.Size * 96F/g.DpiX) ;
            DoubleBuffered = true;
            this.plans = plans;
            // Subscribed before CreatUserControl runs, because that call raises the event and the
            // panel is added to Controls only through this handler.
            eventUserControlLoadEnd += UserControl_MainFrom_Plan_1W_eventUserControlLoadEnd;
            CreatUserControl();
        }

        private void UserControl_MainFrom_Plan_1W_eventUserControlLoadEnd(DoubleBufferUserControl obj)
        {
            this.Controls.Add(obj);
            
        }

        protected void CreatUserControl()
        {
            UserControlPlan.Controls.Clear();
            allPlan.Clear();
            // Resets the selection list and raises its clear event, so listeners drop the buttons
            // of any earlier build.
            checkPlanList.DisposeItem();
            DoubleBufferUserControl userControlPlan = new DoubleBufferUserControl() { Location = planLocation }; // 右边盘口控件
            userControlPlan.Size = new Size(695, 143);
            int posx = 0;
            int posy = 0;
            int i = 0;
            userControlPlan.AutoScroll = true;
            userControlPlan.SetAutoScrollMargin(3, 10);
            userControlPlan.Tag = "userContrl_Plan";
            // The counter i is not reset per plan, so rows wrap across plan boundaries: with seven
            // names in all, five sit at x 0 to 536 on y 0, and the sixth and seventh sit at (0,
            // 33) and (134, 33).
            foreach (var plan in plans)
            {
                foreach (var planName in plan.content)
                {
                    var planButton = new UserControl_PlanButton
                    {
                        Text = planName,
                        Font = new Font("微软雅黑", 10f, FontStyle.Bold),
                        Size = size
                    };
                    planButton.Location = new Point(posx, posy);
                    planButton.TextAlign = ContentAlignment.MiddleCenter;
                    planButton.FlatStyle = FlatStyle.Flat;
                    allPlan.Add(planButton);
                    posx += size.Width;
                    i++;
                    planButton.Click += CheckThePlan_Click;
                    userControlPlan.Controls.Add(planButton);
                    if (i == 5)
                    {
                        i = 0;
                        posx = 0;
                        posy = posy + (size.Height + 3);
                    }
                }
            }
            eventUserControlLoadEnd?.Invoke(userControlPlan);
        }

        private void CheckThePlan_Click(object sender, EventArgs e)
        {
            // 如果控件选中
            var planButton = sender as UserControl_PlanButton;
            // MouseDown has already flipped isCheck before Click fires, so true here means the
            // press just selected the button.
            if (planButton.isCheck == true) // 选中添加该控件到集合
                checkPlanList.Add(planButton);
            else
                checkPlanList.Remove(planButton);
        }
        
    }
    
}
