/*
 * Shows the planer names of one PlannerAndPlan as a grid of buttons on this scrolling control,
 * keeps one of them selected at a time, and reports each new choice. The constructor rescales the
 * font for DPI and lays the buttons out five per row, 134 pixels apart, with rows 33 pixels apart.
 * A click or a CheckPlanner call runs Lb_Click, which unchecks the previous button and raises
 * EventPlannerClick with the name and the whole PlannerAndPlan. CheckPlanList, also declared here,
 * is a small list of buttons that raises an event on each add, remove and clear.
 */
using demo1W;
using Socket.DataPackRecive;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace demo1W.Control_From._1W
{
    public partial class UserControl_MainFrom_planner_1W : UserControl
    {
        public event Action<string,PlannerAndPlan> EventPlannerClick;

        private PlannerAndPlan plannerAndPlan; //作为投注的依据相当于已经有了投注方案
        private List<string> plannerList;   //初始化改为通过PlannerAndPlan的值进行初始化
        
        private readonly Size size = new Size(134, 30);
        private readonly List<UserControl_PlanButton> allPlanner = new List<UserControl_PlanButton>();
        private UserControl_PlanButton checkedPlanner;//当前选中的计划员
        /// <summary>
        /// Requires a planner to have been chosen, since checkedPlanner stays null until then.
        /// </summary>
        public string CheckText { get { return checkedPlanner.Text; } }
        
        //加载前菜单
        public UserControl_MainFrom_planner_1W(PlannerAndPlan plannerAndPlan)
        {
            InitializeComponent();
            using (var g = CreateGraphics())
                Font = new Font(Font.Name, Font.Size * 96F / g.DpiX,Font.Style,Font.Unit,Font.GdiCharSet,Font.GdiVerticalFont);
            DoubleBuffered = true;
            this.plannerAndPlan = plannerAndPlan;
            plannerList = plannerAndPlan.planer;
            AutoScroll = true;
            SetAutoScrollMargin(3, 10);
            Planner_Load();
        }
        private void Planner_Load()
        {
            int posx = 0;
            int posy = 0;
            // i counts from 1 and wraps after the fifth button, so names six and seven land at (0,
            // 33) and (134, 33).
            int i = 1;
            foreach (var item in plannerList)
            {
                UserControl_PlanButton button = new UserControl_PlanButton
                {
                    Location = new Point(posx, posy),
                    Font = new Font("微软雅黑", 10f, FontStyle.Bold),
                    Text = item,
                    Size = size,
                };
                button.Click += Lb_Click;
                Controls.Add(button);
                allPlanner.Add(button);
                posx += size.Width;
                if (i >= 5)
                {
                    i = 1;
                    posx = 0;
                    posy = posy + size.Height + 3;
                }
                else
                    i++;
            }
        }
        //当前选中的彩种发生改变时触发//点击彩种的时候相当于已经定下方案
        private void Lb_Click(object sender, EventArgs e)
        {
            var button = sender as UserControl_PlanButton;
            // MouseDown has already toggled isCheck, so true means an unselected button was just
            // pressed.
            if (button.isCheck == true)
            {
                if (checkedPlanner != null)
                    checkedPlanner.CancelCheck();
                checkedPlanner = button;
                EventPlannerClick?.Invoke(button.Text,plannerAndPlan);
            }
            else
            {
                // The press unchecked the current choice; checking it again means a click can
                // never leave no planner selected, and no event is raised.
                button.OnCheck();
                checkedPlanner = button;
                
            }
        }
        /// <summary>
        /// 选中彩种
        /// </summary>
        /// <param name="planner">玩法</param>
        public void CheckPlanner(string planner)
        {
            // No mouse press comes before this call, so the button is checked here as a press
            // would, and Lb_Click unchecks the previous choice and announces this one.
            var button = allPlanner.Find(o => o.Text == planner);
            button.OnCheck();
            Lb_Click(button, null);
        }
    }
    public class CheckPlanList : System.Collections.IEnumerable
    {
        private List<UserControl_PlanButton> planList = new List<UserControl_PlanButton>();
        public event Action<UserControl_PlanButton> EventAddItem; // 添加单个元组触发
        public event Action<UserControl_PlanButton> EventRemoveItem; // 移除单个元组触发
        public event Action EventItemClear; // 清除元组触发

        public void Add(UserControl_PlanButton lab)
        {
            planList.Add(lab);
            EventAddItem?.Invoke(lab);
        }
        public void Remove(UserControl_PlanButton lab)
        {
            // Matches by Text rather than by reference, and the last match wins when texts repeat;
            // only that one entry is removed, and no event fires if nothing matches.
            UserControl_PlanButton match = null;
            foreach (var item in planList)
            {
                if (item.Text == lab.Text)
                    match = item;
            }
            if (match != null)
            {
                planList.Remove(match);
                EventRemoveItem?.Invoke(match);
            }
        }
        public void DisposeItem()
        {
            // Swaps in an empty list; the buttons themselves are not disposed.
            planList = new List<UserControl_PlanButton>();
            EventItemClear?.Invoke();
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            return planList.GetEnumerator();
        }
        public UserControl_PlanButton this[int index] { get { return planList[index]; } }

        public UserControl_PlanButton Find(Predicate<UserControl_PlanButton> func)
        {
            return planList.Find(func);
        }
    }
}
