// Stand-in for the lottery-plan server that 002_Socket talks to; the real server can't be had.
// It meets shared/PROTOCOL.md: accounts, draws on a timer, plan texts computed from the draws,
// the pushes (newPlay, planUpDate, quitLogin) and errors as "error <text>". Its data is plandata.json.
// Recharge codes and points are billing: nothing is valid unless a test's own call adds it.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PlanServer
{
    public class Server
    {
        public const int DefaultPort = 8866;
        const string SplitStr = "&sup;";
        static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { DateFormatString = "yyyy-MM-dd HH:mm:ss" };

        class Account { public string username, password, qq; public DateTime over_time; public int score; }
        class PlanGroup { public string title; public List<string> content; }
        class Draw { public long seq; public string num; public int[] numbers; public DateTime time; }
        class Lottery
        {
            public string Lottery_id, Lottery_name, kind;
            public double interval;
            public List<string> planer;
            public List<PlanGroup> planname;
            [JsonIgnore] public List<Draw> draws = new List<Draw>();
            [JsonIgnore] public Timer timer;
            public int Range => kind == "pk10" ? 10 : kind == "11x5" ? 11 : 6;
            public int Count => kind == "pk10" ? 10 : kind == "11x5" ? 5 : 3;
        }
        class Connection
        {
            public TcpClient client;
            public string username;
            public string softId;
            public string lotteryId;
        }

        readonly object _lock = new object();
        readonly int _port;
        readonly JObject _data;
        readonly List<Account> _accounts;
        readonly List<Lottery> _lotteries;
        readonly List<Connection> _connections = new List<Connection>();
        readonly Dictionary<string, int> _rechargeCodes = new Dictionary<string, int>();
        readonly Random _random = new Random();
        TcpListener _listener;

        /// <summary>The port it listens on (the one asked for, or a free one when 0 was asked).</summary>
        public int Port => _listener == null ? _port : ((IPEndPoint)_listener.LocalEndpoint).Port;

        /// <param name="interval">seconds between draws for every lottery; null keeps the data file's</param>
        public Server(int port, double? interval = null, string dataFile = null)
        {
            _port = port;
            _data = JObject.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plandata.json")));
            var start = DateTime.Now;
            _accounts = _data["accounts"].ToObject<List<Account>>();
            _accounts.ForEach(a => a.over_time = start);
            _lotteries = _data["lotteries"].ToObject<List<Lottery>>();
            foreach (var l in _lotteries)
            {
                if (interval != null) l.interval = interval.Value;
                for (int i = 29; i >= 0; i--)
                    AddDraw(l, start - TimeSpan.FromSeconds(l.interval * i));
            }
        }

        public void Start()
        {
            _listener = new TcpListener(IPAddress.Loopback, _port);
            _listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            foreach (var l in _lotteries)
            {
                var period = TimeSpan.FromSeconds(l.interval);
                l.timer = new Timer(_ => NewDraw(l), null, period, period);
            }
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_lock)
            {
                _lotteries.ForEach(l => l.timer.Dispose());
                _connections.ForEach(c => c.client.Close());
                _connections.Clear();
            }
        }

        /// <summary>Billing stand-in: only a test's own call makes a recharge code valid.</summary>
        public void AddRechargeCode(string code, int days)
        {
            lock (_lock) _rechargeCodes[code] = days;
        }

        /// <summary>Billing stand-in: only a test's own call gives a user points.</summary>
        public void SetScore(string username, int score)
        {
            lock (_lock) _accounts.First(a => a.username == username).score = score;
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var c = new Connection { client = _listener.AcceptTcpClient() };
                    lock (_lock) _connections.Add(c);
                    new Thread(() => Read(c)) { IsBackground = true }.Start();
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
        }

        void Read(Connection c)
        {
            var decoder = Encoding.UTF8.GetDecoder();
            var buffer = new byte[8192];
            var chars = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
            var text = new StringBuilder();
            try
            {
                var stream = c.client.GetStream();
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    text.Append(chars, 0, decoder.GetChars(buffer, 0, read, chars, 0));
                    string all = text.ToString();
                    int start = 0, end;
                    while ((end = all.IndexOf(SplitStr, start, StringComparison.Ordinal)) >= 0)
                    {
                        string msg = all.Substring(start, end - start);
                        start = end + SplitStr.Length;
                        int space = msg.IndexOf(' ');
                        string order = space < 0 ? msg : msg.Substring(0, space);
                        string reply;
                        lock (_lock)
                        {
                            try
                            {
                                reply = Handle(c, order, space < 0 ? null : JObject.Parse(msg.Substring(space + 1)));
                            }
                            catch (Exception)
                            {
                                reply = "error 数据格式错误！";
                            }
                            Send(c, reply);
                        }
                    }
                    text.Remove(0, start);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
            lock (_lock) _connections.Remove(c);
            c.client.Close();
        }

        static void Send(Connection c, string msg)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(msg + SplitStr);
                c.client.GetStream().Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
        }

        static string Reply(string title, object data) => title + " " + JsonConvert.SerializeObject(data, JsonSettings);

        static string Error(string text) => "error " + text;

        /// <summary>Answers one order; called under _lock.</summary>
        string Handle(Connection c, string order, JObject a)
        {
            var user = _accounts.Find(u => u.username == c.username);
            switch (order)
            {
                case "heartbeat": return "heartbeat";
                case "login":
                    {
                        var acct = _accounts.Find(u => u.username == (string)a["username"]);
                        if (acct == null || MD5(acct.password) != (string)a["password"]) return Error("用户名或密码错误！");
                        foreach (var old in _connections.Where(o => o != c && o.username == acct.username))
                        {
                            old.username = null;
                            Send(old, "quitLogin");
                        }
                        c.username = acct.username;
                        c.softId = (string)a["softId"];
                        return Reply(order, new { acct.username, code = "0", acct.over_time, now_time = DateTime.Now });
                    }
                case "reg":
                    {
                        string name = (string)a["username"], pass = (string)a["password"];
                        if (name.Length < 4 || pass.Length < 6 || pass != (string)a["repassword"] || ((string)a["qq"]).Length < 5)
                            return Error("注册信息不符合要求！");
                        if (_accounts.Any(u => u.username == name)) return Error("用户名已存在！");
                        _accounts.Add(new Account { username = name, password = pass, qq = (string)a["qq"], over_time = DateTime.Now });
                        return Reply(order, new { });
                    }
                case "pwd":
                    if (user == null) return Error("请先登录！");
                    if (user.password != (string)a["oldpassword"]) return Error("原密码错误！");
                    if ((string)a["newpassword"] != (string)a["repassword"]) return Error("两次输入的密码不一致！");
                    user.password = (string)a["newpassword"];
                    return Reply(order, new { });
                case "retrieveThePassword":
                    {
                        var acct = _accounts.Find(u => u.username == (string)a["username"] && u.qq == (string)a["qq"]);
                        if (acct == null) return Error("用户名与QQ不匹配！");
                        if ((string)a["password"] != (string)a["repassword"]) return Error("两次输入的密码不一致！");
                        acct.password = (string)a["password"];
                        return Reply(order, new { });
                    }
                case "membertime":
                    if (user == null) return Error("请先登录！");
                    return Reply(order, new { user.over_time, now_time = DateTime.Now, user.score });
                case "rechargeCode":
                    {
                        if (user == null) return Error("请先登录！");
                        string code = (string)a["rechangecode"];
                        if (!_rechargeCodes.TryGetValue(code, out int days)) return Error("充值码无效！");
                        _rechargeCodes.Remove(code);
                        user.over_time = (user.over_time > DateTime.Now ? user.over_time : DateTime.Now).AddDays(days);
                        return Reply(order, new { });
                    }
                case "scoreExDate":
                    {
                        if (user == null) return Error("请先登录！");
                        int days = int.Parse((string)a["days"]);
                        if (days <= 0 || user.score < days) return Error("积分不足！");
                        user.score -= days;
                        user.over_time = (user.over_time > DateTime.Now ? user.over_time : DateTime.Now).AddDays(days);
                        return Reply(order, new { });
                    }
                case "buyRechangeCode":
                case "ad":
                case "softad":
                case "version":
                case "customerServiceQQ":
                    return order + " " + _data[order].ToString(Formatting.None);
                case "getLotteryId":
                    {
                        // the games the data file lists for the soft id this connection logged in with, else every game
                        var ids = _data["editions"][c.softId ?? ""]?.ToObject<List<string>>();
                        var games = ids == null ? _lotteries : ids.Select(Find);
                        return Reply(order, games.Select(l => new { l.Lottery_id, l.Lottery_name }));
                    }
                case "getPlanner":
                    return Reply(order, new { _lotteries[0].planer, _lotteries[0].planname });
                case "newGetPlanner":
                    return Reply(order, _lotteries.Select(l => new { lotteryId = l.Lottery_id, lotteryData = new { l.planer, l.planname } }));
                case "newPlay":
                    {
                        var l = Find((string)a["lotteryId"]);
                        c.lotteryId = l.Lottery_id;
                        return NextPlan(l);
                    }
                case "historyPlay":
                    {
                        var l = Find((string)a["lotteryId"]);
                        var history = Enumerable.Reverse(l.draws).Take(30).Select(d => new { d.num, number = string.Join(",", d.numbers) });
                        return Reply(order, new { lid = l.Lottery_id, historyPlay = history });
                    }
                case "getPlanResult":
                case "getPlanResult2":
                    {
                        var l = Find((string)a["lotteryId"]);
                        string planer = (string)a["planer"], phasecount = (string)a["phasecount"];
                        int k = int.Parse(phasecount.Trim());
                        if (k <= 0) return Error("期数错误！");
                        var names = JsonConvert.DeserializeObject<List<string>>((string)a["planname"]);
                        var all = l.planname.SelectMany(p => p.content).ToList();
                        if (names.Any(n => !all.Contains(n))) return Error("计划不存在！");
                        var planDatas = names.Select(n => new { planname = n, plan = PlanText(l, planer, n, all.IndexOf(n) % l.Count, k) });
                        return Reply(order, new { lid = l.Lottery_id, planer, phasecount, planDatas });
                    }
                default:
                    return Error("不支持的命令：" + order);
            }
        }

        Lottery Find(string id) => _lotteries.Find(l => l.Lottery_id == id) ?? _lotteries[0];

        static string NextPlan(Lottery l)
        {
            var d = l.draws.Last();
            return Reply("newPlay", new { d.num, number = string.Join(",", d.numbers), next_time = d.time.AddSeconds(l.interval), date_time = d.time });
        }

        void AddDraw(Lottery l, DateTime time)
        {
            long seq = l.draws.Count == 0 ? 1 : l.draws.Last().seq + 1;
            IEnumerable<int> numbers;
            if (l.kind == "k3")
                numbers = Enumerable.Range(0, 3).Select(_ => _random.Next(1, 7));
            else
                numbers = Enumerable.Range(1, l.Range).OrderBy(_ => _random.Next()).Take(l.Count);
            l.draws.Add(new Draw { seq = seq, num = Num(seq, time), numbers = numbers.ToArray(), time = time });
            if (l.draws.Count > 100) l.draws.RemoveAt(0);
        }

        static string Num(long seq, DateTime time) => time.ToString("yyyyMMdd") + seq.ToString("D4");

        void NewDraw(Lottery l)
        {
            lock (_lock)
            {
                AddDraw(l, DateTime.Now);
                string newPlay = NextPlan(l);
                string update = Reply("planUpDate", new { lid = l.Lottery_id, plandate = l.draws.Last().time });
                foreach (var c in _connections)
                {
                    if (c.lotteryId == l.Lottery_id) Send(c, newPlay);
                    if (c.username != null) Send(c, update);
                }
            }
        }

        /// <summary>
        /// Cycles of k draws, counted from draw 1; each predicts half the number range for one
        /// position of the draw. The last five finished cycles and the open one, a line each.
        /// </summary>
        static string PlanText(Lottery l, string planer, string name, int position, int k)
        {
            var last = l.draws.Last();
            long first = l.draws[0].seq;
            var lines = new List<string>();
            for (long s = (first + k - 2) / k * k + 1; ; s += k)
            {
                var seqs = Enumerable.Range(0, k).Select(i => s + i).ToList();
                var nums = seqs.Select(q => q <= last.seq ? l.draws.First(d => d.seq == q).num : Num(q, last.time.AddSeconds(l.interval * (q - last.seq)))).ToList();
                var rnd = new Random(Hash(planer + "|" + name + "|" + nums[0]));
                var pick = Enumerable.Range(1, l.Range).OrderBy(_ => rnd.Next()).Take((l.Range + 1) / 2).OrderBy(n => n).ToList();
                string result = "挂";
                foreach (var q in seqs)
                {
                    var d = l.draws.Find(x => x.seq == q);
                    if (d == null) { result = null; break; }
                    if (pick.Contains(d.numbers[position])) { result = "中 " + d.num + "期"; break; }
                }
                lines.Add(nums[0] + "-" + nums[k - 1] + "期 " + name + " [" + string.Join(" ", pick.Select(n => n.ToString("D2"))) + "] " + (result ?? "等开"));
                if (result == null) break;
            }
            return string.Join("\r\n", lines.Skip(Math.Max(0, lines.Count - 6)));
        }

        /// <summary>FNV-1a over the UTF-8 bytes, so the same plan gives the same numbers in every run.</summary>
        static int Hash(string text)
        {
            uint h = 2166136261;
            foreach (byte b in Encoding.UTF8.GetBytes(text)) h = (h ^ b) * 16777619;
            return (int)(h & 0x7fffffff);
        }

        static string MD5(string text)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.ASCII.GetBytes(text)).Select(b => b.ToString("x2")));
        }
    }
}
