/*
 * Defines one form variant per home lottery, all built on Form1WBase and differing only in the
 * label text and fixed name they return. Each GetLotteryText maps the saved lottery id to its
 * display name, accepting the variant's own id plus 107 and 108. Any other value, null included,
 * falls to default, which sets the home name and writes the home id to both the saved config and
 * the API, so later id comparisons agree with the label.
 */
namespace demo1W.FromVersion
{
    class Form11101:Form1WBase {
        protected override string GetLotteryText()
        {
            string str;
            switch (Tools.UserConfig.LotteryId)
            {
                case "102": str = "北京pk10"; break;
                case "107": str = "德国pk10"; break;
                case "108": str = "意大利pk10"; break;
                // Example: a saved id of 302 is not accepted here, so the label shows the home
                // name and both the config and the API id become 102.
                default:
                    str = "北京pk10";
                    Tools.UserConfig.LotteryId = "102";
                    Login.SollaLioApi.lotteryId = "102";
                    break;
            }

            return str;
        }

        /// <summary>
        /// Returns a fixed name for this variant; unlike GetLotteryText it does not depend on the
        /// saved id.
        /// </summary>
        public override string GetFromName()
        {
            return "彩神北京赛车PK10";
        }
    }
    /// <summary>
    /// Same scheme with home id 302. A saved 102 left by another variant is replaced with 302 when
    /// this form is built.
    /// </summary>
    class Form11201: Form1WBase
    {
        protected override string GetLotteryText()
        {
            string str;
            switch (Tools.UserConfig.LotteryId)
            {
                case "302": str = "广东十一选五"; break;
                case "107": str = "德国pk10"; break;
                case "108": str = "意大利pk10"; break;
                default:
                    str = "广东十一选五";
                    Tools.UserConfig.LotteryId = "302";
                    Login.SollaLioApi.lotteryId = "302";
                    break;
            }

            return str;
        }

        public override string GetFromName()
        {
            return "彩神广东十一选五全能版";
        }
    }
    /// <summary>
    /// Home id 301. Ids 107 and 108 keep their own names, so this variant can open on a lottery
    /// other than its home one.
    /// </summary>
    class Form11301 : Form1WBase
    {
        protected override string GetLotteryText()
        {
            string str;
            switch (Tools.UserConfig.LotteryId)
            {
                case "301": str = "山东十一选五"; break;
                case "107": str = "德国pk10"; break;
                case "108": str = "意大利pk10"; break;
                default:
                    str = "山东十一选五";
                    Tools.UserConfig.LotteryId = "301";
                    Login.SollaLioApi.lotteryId = "301";
                    break;
            }

            return str;
        }

        public override string GetFromName()
        {
            return "彩神山东十一选五全能版";
        }
    }
    /// <summary>
    /// Home id 201; the fallback writes the config and the API id together, so they never diverge
    /// here.
    /// </summary>
    class Form11401 : Form1WBase
    {
        protected override string GetLotteryText()
        {
            string str;
            switch (Tools.UserConfig.LotteryId)
            {
                case "201": str = "江苏快三"; break;
                case "107": str = "德国pk10"; break;
                case "108": str = "意大利pk10"; break;
                default:
                    str = "江苏快三";
                    Tools.UserConfig.LotteryId = "201";
                    Login.SollaLioApi.lotteryId = "201";
                    break;
            }

            return str;
        }

        public override string GetFromName()
        {
            return "彩神江苏快三全能版";
        }
    }
    /// <summary>
    /// Home id 209, following the same three-way mapping.
    /// </summary>
    class Form12001:Form1WBase
    {
        protected override string GetLotteryText()
        {
            string str;
            switch (Tools.UserConfig.LotteryId)
            {
                case "209": str = "安徽快三"; break;
                case "107": str = "德国pk10"; break;
                case "108": str = "意大利pk10"; break;
                default:
                    str = "安徽快三";
                    Tools.UserConfig.LotteryId = "209";
                    Login.SollaLioApi.lotteryId = "209";
                    break;
            }

            return str;
        }

        public override string GetFromName()
        {
            return "彩神安徽快三全能版";
        }
    }
    /// <summary>
    /// Home id 202, following the same three-way mapping.
    /// </summary>
    class Form12101:Form1WBase
    {
        protected override string GetLotteryText()
        {
            string str;
            switch (Tools.UserConfig.LotteryId)
            {
                case "202": str = "吉林快三"; break;
                case "107": str = "德国pk10"; break;
                case "108": str = "意大利pk10"; break;
                default:
                    str = "吉林快三";
                    Tools.UserConfig.LotteryId = "202";
                    Login.SollaLioApi.lotteryId = "202";
                    break;
            }

            return str;
        }
        public override string GetFromName()
        {
            return "彩神吉林快三全能版";
        }

    }
    /// <summary>
    /// Home id 103, following the same three-way mapping.
    /// </summary>
    class Form12201:Form1WBase
    {
        protected override string GetLotteryText()
        {
            string str;
            switch (Tools.UserConfig.LotteryId)
            {
                case "103": str = "幸运飞艇"; break;
                case "107": str = "德国pk10"; break;
                case "108": str = "意大利pk10"; break;
                default:
                    str = "幸运飞艇";
                    Tools.UserConfig.LotteryId = "103";
                    Login.SollaLioApi.lotteryId = "103";
                    break;
            }

            return str;
        }

        public override string GetFromName()
        {
            return "彩神幸运飞艇全能版";
        }
    }
    class Form12301:Form1WBase
    {
        protected override string GetLotteryText()
        {
            string str;
            switch(Tools.UserConfig.LotteryId)
            {
                case "206": str = "上海快三"; break;
                case "107": str = "德国pk10"; break;
                case "108": str = "意大利pk10"; break;
                default:
                    str = "上海快三";
                    // After this fallback, picking the home lottery from the drop-down matches the
                    // API id, so the guard in DrowDown_eventLotteryChange returns without
                    // reloading.
                    Tools.UserConfig.LotteryId = "206";
                    Login.SollaLioApi.lotteryId = "206";
                    break;
            }

            return str;
        }

        public override string GetFromName()
        {
            return "彩神上海快三全能版";
        }
    }
    

}
