// Game server stand-in: a plain stand-in for the game's own server, which is not available.
// It answers the client's JSON-over-HTTP calls from in-memory state only.

using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
    public class Account
    {
        public string passport, sessionkey;
        public bool guest = true;
        public JObject wechat;
        public int coin, sprite, kettle, contain, speed = 20;
        public long speedEnd;
        public int plantType, plantGrade;
        public long plantEnd;
    }

    public class GameServer : IDisposable
    {
        const int NormalSpeed = 20, FastSpeed = 40, FastSeconds = 14400;
        const int LowSeedSeconds = 3600, HighSeedSeconds = 14400;

        static readonly int[] CardValues = { 0, 5, 10, 20, 30, 50, 80, 100 };
        static readonly int[] CardTypes = { 500, 1000, 5000, 10000 };
        static readonly string[] FriendNames = { "小红", "阿明", "果园小王", "快乐农夫", "甜甜" };

        // A blank (transparent) 1x1 PNG.
        static readonly byte[] Png =
        {
            0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0x00, 0x00, 0x00, 0x0D, 0x49, 0x48, 0x44, 0x52,
            0x00, 0x00, 0x00, 0x01, 0x00, 0x00, 0x00, 0x01, 0x08, 0x06, 0x00, 0x00, 0x00, 0x1F, 0x15, 0xC4,
            0x89, 0x00, 0x00, 0x00, 0x0A, 0x49, 0x44, 0x41, 0x54, 0x78, 0x9C, 0x63, 0x00, 0x01, 0x00, 0x00,
            0x05, 0x00, 0x01, 0x0D, 0x0A, 0x2D, 0xB4, 0x00, 0x00, 0x00, 0x00, 0x49, 0x45, 0x4E, 0x44, 0xAE,
            0x42, 0x60, 0x82,
        };

        readonly HttpListener listener = new HttpListener();
        readonly object gate = new object();
        readonly bool withdrawOpen;

        public string BaseUrl { get; }
        public List<Account> Accounts { get; } = new List<Account>();
        public List<JObject> Reports { get; } = new List<JObject>();
        public int Registrations { get { lock (gate) return Accounts.Count; } }

        public GameServer(int port, bool withdrawOpen = true)
        {
            this.withdrawOpen = withdrawOpen;
            BaseUrl = $"http://127.0.0.1:{port}/";
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Task.Run(Loop);
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        async Task Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Handle(ctx));
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            try
            {
                string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
                if (ctx.Request.HttpMethod == "GET")
                {
                    if (path == "headimg.png") Send(ctx, 200, "image/png", Png);
                    else if (path == "help.html") SendHtml(ctx, "Help", "How to play: water your tree and collect the fruit.");
                    else if (path == "money.html") SendHtml(ctx, "Withdraw", "Withdrawal page.");
                    else SendJson(ctx, 404, Error("not found"));
                    return;
                }
                string text;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    text = reader.ReadToEnd();
                JObject body;
                try { body = string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text); }
                catch (JsonException) { SendJson(ctx, 400, Error("bad json")); return; }

                int status = 200;
                JObject answer;
                lock (gate) answer = Dispatch(path, body, ref status);
                SendJson(ctx, status, answer);
            }
            catch (Exception e)
            {
                try { SendJson(ctx, 400, Error(e.Message)); } catch (Exception) { }
            }
        }

        JObject Dispatch(string path, JObject body, ref int status)
        {
            // Calls that need no session.
            switch (path)
            {
                case "apn/getwaterproperty": return new JObject { ["property"] = WaterRows() };
                case "apn/getvipproperty": return new JObject { ["property"] = VipRows() };
                case "apn/geteverydayproperty": return new JObject { ["property"] = EverydayRows() };
                case "apn/getunixtime": return new JObject { ["unixtime"] = Now().ToString() };
                case "apn/withdrawstatus": return new JObject { ["is_open"] = withdrawOpen ? 1 : 0 };
                case "apn/register":
                {
                    var acc = new Account { passport = Guid.NewGuid().ToString("N") };
                    Accounts.Add(acc);
                    return new JObject { ["passport"] = acc.passport };
                }
                case "apn/login":
                {
                    string passport = (string)body["passport"];
                    var acc = Accounts.Find(a => a.passport == passport);
                    if (acc == null) { status = 401; return Error("unknown passport"); }
                    acc.sessionkey ??= Guid.NewGuid().ToString("N");
                    return new JObject { ["sessionkey"] = acc.sessionkey };
                }
                case "apn/requesthelppage": return new JObject { ["url"] = BaseUrl + "help.html" };
            }

            if (path != "apn/gameconfig" && !path.StartsWith("api/")) { status = 404; return Error("not found"); }

            string key = (string)body["sessionkey"];
            var a = key == null ? null : Accounts.Find(x => x.sessionkey == key);
            if (a == null) { status = 401; return Error("unknown sessionkey"); }

            switch (path)
            {
                case "apn/gameconfig":
                    return new JObject
                    {
                        ["plantproperty"] = new JArray
                        {
                            new JObject { ["type"] = -1, ["name"] = "低级品质", ["time"] = LowSeedSeconds },
                            new JObject { ["type"] = 1, ["name"] = "高级品质", ["time"] = HighSeedSeconds },
                        },
                        ["waterproperty"] = WaterRows(),
                    };
                case "api/user/playerinfo":
                    return new JObject
                    {
                        ["Guest"] = a.guest,
                        ["wechat"] = a.wechat != null ? (JObject)a.wechat.DeepClone() : EmptyWechat(),
                        ["player"] = new JObject { ["coin"] = a.coin, ["sprite"] = a.sprite },
                        ["plant"] = Plant(a),
                        ["pool"] = Pool(a),
                        ["needtime"] = new JObject { ["everyhour"] = 3600, ["rabbit"] = 3600 },
                        ["vip"] = new JObject(),
                    };
                case "api/savecoin":
                {
                    int n = Change(body, "coinchanged");
                    a.coin += n;
                    return new JObject { ["coin"] = a.coin, ["coinchanged"] = n };
                }
                case "api/savesprite":
                {
                    int n = Change(body, "spritechanged");
                    a.sprite = Math.Max(0, a.sprite + n);
                    return new JObject { ["sprite"] = a.sprite, ["spritechanged"] = n };
                }
                case "api/savepool":
                    if (body["kettlechanged"] != null) a.kettle = Math.Max(0, a.kettle + Change(body, "kettlechanged"));
                    else if (body["containchanged"] != null) a.contain = Math.Max(0, a.contain + Change(body, "containchanged"));
                    else if (body["speed"] != null)
                    {
                        a.speed = (int)body["speed"];
                        a.speedEnd = a.speed == FastSpeed ? Now() + FastSeconds : 0;
                    }
                    return Pool(a);
                case "api/readpool": return Pool(a);
                case "api/saveplant":
                {
                    int type = (int)body["type"];
                    // A new seed grows for its quality's time; type 0 is no plant.
                    if (type != a.plantType)
                        a.plantEnd = type == 0 ? 0 : Now() + (type < 0 ? LowSeedSeconds : HighSeedSeconds);
                    a.plantType = type;
                    a.plantGrade = (int)body["grade"];
                    return Plant(a);
                }
                case "api/user/playround": return new JObject { ["reword"] = Random.Shared.Next(1, 7) };
                case "api/user/stealingvegetables": return Steal();
                case "api/user/card": return Card();
                case "api/money/requestmoneypage":
                    return new JObject { ["url"] = BaseUrl + "money.html?sessionkey=" + Uri.EscapeDataString(key) };
                case "api/user/bindwechat":
                    a.wechat = body["wechat"] as JObject ?? EmptyWechat();
                    a.guest = false;
                    return new JObject { ["Guest"] = false, ["wechat"] = a.wechat.DeepClone() };
                case "api/user/report":
                    Reports.Add((JObject)body.DeepClone());
                    return new JObject { ["status"] = "ok" };
            }
            status = 404;
            return Error("not found");
        }

        static long Now() => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        static JObject Error(string message) => new JObject { ["error"] = message };

        // "+10", "-5", "+0": a signed amount to add.
        static int Change(JObject body, string field) => int.Parse((string)body[field] ?? "0");

        static JObject Plant(Account a) =>
            new JObject { ["type"] = a.plantType, ["grade"] = a.plantGrade, ["time"] = Math.Max(0, a.plantEnd - Now()) };

        static JObject Pool(Account a)
        {
            long now = Now();
            if (a.speedEnd > 0 && now >= a.speedEnd) { a.speedEnd = 0; a.speed = NormalSpeed; }
            return new JObject
            {
                ["kettle"] = a.kettle,
                ["contain"] = a.contain,
                ["speed"] = a.speed,
                ["time"] = Math.Max(0, a.speedEnd - now),
            };
        }

        static JObject EmptyWechat() => new JObject
        {
            ["country"] = "", ["unionid"] = "", ["province"] = "", ["city"] = "", ["openid"] = "",
            ["sex"] = 0, ["nickname"] = "", ["headimgurl"] = "", ["userTags"] = "", ["language"] = "",
            ["privilege"] = JValue.CreateNull(),
        };

        // Grades 1..last; no grade-0 rows. The last grade is ripe and needs 9999 water.
        static JArray WaterRows()
        {
            var rows = new JArray();
            foreach (var (type, last, coinStep, waterStep) in new[] { (-1, 8, 20, 5), (1, 10, 50, 10) })
                for (int grade = 1; grade <= last; grade++)
                    rows.Add(new JObject
                    {
                        ["type"] = type,
                        ["grade"] = grade,
                        ["needwater"] = grade == last ? 9999 : Math.Min(50, 10 * ((grade + 1) / 2)),
                        ["rewardcoin"] = coinStep * grade,
                        ["rewardwater"] = waterStep * grade,
                    });
            return rows;
        }

        static JArray VipRows()
        {
            int[] plantNeed = { 5, 10, 16, 22, 29, 36, 44, 52 };
            var rows = new JArray();
            for (int i = 0; i < plantNeed.Length; i++)
                rows.Add(new JObject { ["vipeveryday"] = 50 * (i + 1), ["plantneed"] = plantNeed[i] });
            return rows;
        }

        static JArray EverydayRows()
        {
            var rows = new JArray();
            for (int day = 1; day <= 7; day++) rows.Add(new JObject { ["daycoin"] = 100 * day });
            return rows;
        }

        JObject Steal()
        {
            var draws = new[] { (60, 0), (12, 0), (0, 10), (0, 50) };
            var round = new JArray();
            for (int i = 0; i < 3; i++)
            {
                var (coin, water) = draws[Random.Shared.Next(draws.Length)];
                round.Add(new JObject { ["coin"] = coin, ["water"] = water });
            }
            return new JObject
            {
                ["coin"] = Random.Shared.Next(10, 51),
                ["friend"] = new JObject
                {
                    ["name"] = FriendNames[Random.Shared.Next(FriendNames.Length)],
                    ["headimg"] = BaseUrl + "headimg.png",
                },
                ["playround"] = round,
            };
        }

        // Six distinct values, each twice, shuffled into 12 cards.
        static JObject Card()
        {
            var values = CardValues.OrderBy(_ => Random.Shared.Next()).Take(6).ToList();
            var cards = values.Concat(values).OrderBy(_ => Random.Shared.Next()).ToList();
            var content = new JArray();
            for (int i = 0; i < cards.Count; i++) content.Add(new JObject { ["coin"] = cards[i], ["index"] = i });
            return new JObject { ["content"] = content, ["type"] = CardTypes[Random.Shared.Next(CardTypes.Length)] };
        }

        static void SendJson(HttpListenerContext ctx, int status, JObject answer) =>
            Send(ctx, status, "application/json; charset=utf-8",
                Encoding.UTF8.GetBytes(answer.ToString(Formatting.None)));

        static void SendHtml(HttpListenerContext ctx, string title, string text) =>
            Send(ctx, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(
                $"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title></head><body><p>{text}</p></body></html>"));

        static void Send(HttpListenerContext ctx, int status, string contentType, byte[] data)
        {
            var res = ctx.Response;
            res.StatusCode = status;
            res.ContentType = contentType;
            res.ContentLength64 = data.Length;
            res.OutputStream.Write(data, 0, data.Length);
            res.OutputStream.Close();
        }
    }
}
