// Stand-in for the exchange's server (not the real one). It answers the risk client's HTTP POSTs
//   {"hd":{"pi":id,"si":session,"sq":seq},"bd":{...}}  ->  {"hd":{"pi","sq","rid","rmsg"},"bd":{...}}
// by working on the in-memory data loaded from seed.json (see Store.cs). rid 0 is success.
// Start: ExchangeServer.exe [port] [no-drift]; the port otherwise comes from App.config (default 8090).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ExchangeServer
{
    /// <summary>A failed check: answered with rid 5 and the message.</summary>
    class Refused : Exception
    {
        public Refused(string message) : base(message) { }
    }

    class Program
    {
        static Store Data;
        static readonly Dictionary<string, Account> Sessions = new Dictionary<string, Account>();
        static readonly Random Rnd = new Random(20240601);
        static bool Drift = true;
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";

        static int Main(string[] args)
        {
            int port;
            if (args.Length == 0 || !int.TryParse(args[0], out port))
            {
                if (!int.TryParse(ConfigurationManager.AppSettings["port"], out port)) port = 8090;
            }
            Drift = !string.Equals(ConfigurationManager.AppSettings["drift"], "false", StringComparison.OrdinalIgnoreCase)
                && !args.Any(a => a.Trim('-').Equals("no-drift", StringComparison.OrdinalIgnoreCase));

            Data = Store.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"));

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ExchangeServer: cannot listen on port " + port + ": " + ex.Message);
                return 1;
            }
            Console.WriteLine("ExchangeServer (stand-in) listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(Serve, ctx);
            }
        }

        static void Serve(object state)
        {
            HttpListenerContext ctx = (HttpListenerContext)state;
            try
            {
                string text;
                using (StreamReader reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                string answer = ctx.Request.HttpMethod == "POST"
                    ? Handle(text)
                    : Answer(null, null, 1, "只接受 POST 请求", new JObject());
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("ExchangeServer: " + ex.Message);
                try { ctx.Response.Abort(); } catch { }
            }
        }

        static string Handle(string text)
        {
            JObject req;
            try
            {
                req = JObject.Parse(text);
            }
            catch (JsonException)
            {
                return Answer(null, null, 1, "请求报文格式错误", new JObject());
            }
            JObject hd = req["hd"] as JObject;
            long? pi = hd == null ? null : Long(hd, "pi");
            JToken sq = hd == null ? null : hd["sq"];
            if (pi == null) return Answer(null, sq, 1, "请求报文缺少消息编号", new JObject());
            JObject bd = req["bd"] as JObject ?? new JObject();

            lock (Data)
            {
                try
                {
                    if (pi == 10001) return Login(pi, sq, bd);

                    string si = Str(hd, "si");
                    Account account;
                    if (si == null || !Sessions.TryGetValue(si, out account))
                    {
                        return Answer(pi, sq, 3, "会话无效或已过期，请重新登录", new JObject());
                    }
                    JObject body;
                    switch ((int)pi.Value)
                    {
                        case 11029: body = ContractList(); break;
                        case 10110: body = LastQuotes(); break;
                        case 15261: body = Depth(); break;
                        case 11040: body = HoldOrderDetail(bd); break;
                        case 11039: body = DealerTotals(bd); break;
                        case 11038: body = ContractTotals(bd); break;
                        case 11041: body = LimitOrders(bd); break;
                        case 11035: body = TradeMemberFunds(bd); break;
                        case 11007: body = HoldOrders(bd); break;
                        case 12211: body = ForceClose(bd, account); break;
                        case 19002: body = GoodsInStorage(bd); break;
                        case 19003: body = ScheduleApply(bd); break;
                        default: return Answer(pi, sq, 4, "不支持的消息编号：" + pi, new JObject());
                    }
                    return Answer(pi, sq, 0, "成功", body);
                }
                catch (Refused ex)
                {
                    return Answer(pi, sq, 5, ex.Message, new JObject());
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("ExchangeServer: " + pi + ": " + ex);
                    return Answer(pi, sq, 9, "服务器处理失败：" + ex.Message, new JObject());
                }
            }
        }

        static string Answer(long? pi, JToken sq, int rid, string rmsg, JObject bd)
        {
            JObject hd = new JObject();
            hd["pi"] = pi.HasValue ? new JValue(pi.Value) : JValue.CreateNull();
            hd["sq"] = sq == null ? JValue.CreateNull() : sq.DeepClone();
            hd["rid"] = rid;
            hd["rmsg"] = rmsg;
            return new JObject(new JProperty("hd", hd), new JProperty("bd", bd)).ToString(Formatting.None);
        }

        #region request handlers

        static string Login(long? pi, JToken sq, JObject bd)
        {
            string an = Str(bd, "an");
            string cd = Str(bd, "cd");
            Account account = an == null ? null : Data.Accounts.FirstOrDefault(a => a.An.Equals(an, StringComparison.OrdinalIgnoreCase));
            if (account == null || cd == null || !Md5(account.Pwd).Equals(cd, StringComparison.OrdinalIgnoreCase))
            {
                return Answer(pi, sq, 2, "账号或密码错误", new JObject());
            }
            string si = Guid.NewGuid().ToString("N");
            Sessions[si] = account;
            JObject body = new JObject();
            body["si"] = si;
            body["did"] = account.Did;
            body["name"] = account.Name;
            return Answer(pi, sq, 0, "登录成功", body);
        }

        static JObject ContractList()
        {
            JArray ct = new JArray();
            foreach (Contract c in Data.Contracts)
            {
                ct.Add(new JObject(new JProperty("id", c.Id), new JProperty("symbol", c.Symbol), new JProperty("name", c.Name),
                    new JProperty("scale", c.Scale), new JProperty("aeunit", c.AgreeUnit), new JProperty("spunit", N(c.StepUnit)),
                    new JProperty("minqty", N(c.MinQty))));
            }
            return new JObject(new JProperty("ct", ct));
        }

        // Each request moves every last price by -1, 0 or +1 tick (unless drift is off).
        static JObject LastQuotes()
        {
            JArray qn = new JArray();
            foreach (Contract c in Data.Contracts)
            {
                if (Drift)
                {
                    decimal next = c.Last + Rnd.Next(-1, 2) * c.Tick;
                    if (next > 10 * c.Tick) c.Last = next;
                }
                qn.Add(new JObject(new JProperty("id", c.Id), new JProperty("n", N(c.Last))));
            }
            return new JObject(new JProperty("qn", qn));
        }

        // Five levels each side around the last price, one tick apart.
        static JObject Depth()
        {
            JArray lpq = new JArray();
            foreach (Contract c in Data.Contracts)
            {
                JArray b = new JArray();
                JArray s = new JArray();
                for (int k = 1; k <= 5; k++)
                {
                    b.Add(new JObject(new JProperty("p", N(c.Last - k * c.Tick)), new JProperty("v", Rnd.Next(1, 60))));
                    s.Add(new JObject(new JProperty("p", N(c.Last + k * c.Tick)), new JProperty("v", Rnd.Next(1, 60))));
                }
                lpq.Add(new JObject(new JProperty("ctid", c.Id), new JProperty("b", b), new JProperty("s", s)));
            }
            return new JObject(new JProperty("lpq", lpq));
        }

        static JObject HoldOrderDetail(JObject bd)
        {
            List<JObject> rows = new List<JObject>();
            foreach (Position p in Data.Positions.OrderBy(x => x.Hdno))
            {
                Dealer d = Data.DealerById(p.Did);
                Contract c = Data.ContractById(p.Ctid);
                if (!DealerMatches(d, bd) || !Matches(bd, "ctid", p.Ctid) || !Matches(bd, "bsflag", p.Bsflag)) continue;
                int hddays = (DateTime.Today - p.OnTime.Date).Days;
                JObject r = DealerColumns(d);
                r["hdno"] = p.Hdno;
                r["ctid"] = c.Id;
                r["ctname"] = c.Name;
                r["bsflag"] = p.Bsflag;
                r["qty"] = N(p.Qty);
                r["fzqty"] = N(p.Fzqty);
                r["opprice"] = N(p.OpPrice);
                r["hdprice"] = N(p.HdPrice);
                r["nwprice"] = N(c.Last);
                r["fpl"] = N(Store.FloatPl(c, p.Bsflag, p.HdPrice, p.Qty));
                r["ontime"] = p.OnTime.ToString(TimeFormat);
                r["hddays"] = hddays;
                r["rndays"] = Math.Max(0, Data.HoldDays - hddays);
                r["oracc"] = p.Oracc;
                rows.Add(r);
            }
            return Paged(rows, bd);
        }

        static JObject DealerTotals(JObject bd)
        {
            List<JObject> rows = new List<JObject>();
            var groups = Data.Positions.GroupBy(p => new { p.Did, p.Ctid, p.Bsflag })
                .OrderBy(g => g.Key.Did).ThenBy(g => g.Key.Ctid).ThenBy(g => g.Key.Bsflag);
            foreach (var g in groups)
            {
                Dealer d = Data.DealerById(g.Key.Did);
                Contract c = Data.ContractById(g.Key.Ctid);
                if (!DealerMatches(d, bd) || !Matches(bd, "ctid", c.Id) || !Matches(bd, "bsflag", g.Key.Bsflag)) continue;
                decimal qty = g.Sum(p => p.Qty);
                JObject r = DealerColumns(d);
                r["ctid"] = c.Id;
                r["ctname"] = c.Name;
                r["bsflag"] = g.Key.Bsflag;
                r["qty"] = N(qty);
                r["fzqty"] = N(g.Sum(p => p.Fzqty));
                r["opavgprice"] = N(Math.Round(g.Sum(p => p.OpPrice * p.Qty) / qty, c.Scale + 2));
                r["hdavgprice"] = N(Math.Round(g.Sum(p => p.HdPrice * p.Qty) / qty, c.Scale + 2));
                r["nwprice"] = N(c.Last);
                r["fpl"] = N(g.Sum(p => Store.FloatPl(c, p.Bsflag, p.HdPrice, p.Qty)));
                rows.Add(r);
            }
            return Paged(rows, bd);
        }

        static JObject ContractTotals(JObject bd)
        {
            List<JObject> rows = new List<JObject>();
            var groups = Data.Positions.GroupBy(p => new { p.Ctid, p.Bsflag }).OrderBy(g => g.Key.Ctid).ThenBy(g => g.Key.Bsflag);
            foreach (var g in groups)
            {
                Contract c = Data.ContractById(g.Key.Ctid);
                if (!Matches(bd, "ctid", c.Id) || !Matches(bd, "bsflag", g.Key.Bsflag)) continue;
                JObject r = new JObject();
                r["ctid"] = c.Id;
                r["ctname"] = c.Name;
                r["bsflag"] = g.Key.Bsflag;
                r["qty"] = N(g.Sum(p => p.Qty));
                r["fzqty"] = N(g.Sum(p => p.Fzqty));
                r["nwprice"] = N(c.Last);
                rows.Add(r);
            }
            return Paged(rows, bd);
        }

        static JObject LimitOrders(JObject bd)
        {
            List<JObject> rows = new List<JObject>();
            foreach (LimitOrder o in Data.Orders.OrderByDescending(x => x.OrTime).ThenByDescending(x => x.Orno))
            {
                Dealer d = Data.DealerById(o.Did);
                Contract c = Data.ContractById(o.Ctid);
                if (!DealerMatches(d, bd) || !Matches(bd, "ctid", o.Ctid) || !Matches(bd, "bsflag", o.Bsflag) || !Matches(bd, "ocflag", o.Ocflag)) continue;
                JObject r = DealerColumns(d);
                r["orno"] = o.Orno;
                r["ctid"] = c.Id;
                r["ctname"] = c.Name;
                r["ocflag"] = o.Ocflag;
                r["bsflag"] = o.Bsflag;
                r["ortype"] = o.Ortype;
                r["orstatus"] = o.Orstatus;
                r["qty"] = N(o.Qty);
                r["teqty"] = N(o.Teqty);
                r["orprice"] = N(o.OrPrice);
                r["teprice"] = N(o.TePrice);
                r["ortime"] = o.OrTime.ToString(TimeFormat);
                r["cltime"] = o.ClTime.HasValue ? o.ClTime.Value.ToString(TimeFormat) : "";
                r["oracc"] = o.Oracc;
                rows.Add(r);
            }
            return Paged(rows, bd);
        }

        // risk = albe / umg (actual balance over used margin); a member using no margin gets 9999.
        static JObject TradeMemberFunds(JObject bd)
        {
            string num = Str(bd, "num");
            int rflag = Int(bd, "rflag", 0);
            decimal? rvalue = Dec(bd, "rvalue");
            List<KeyValuePair<decimal, JObject>> rows = new List<KeyValuePair<decimal, JObject>>();
            int sfield = Int(bd, "sfield", 1);
            foreach (Dealer d in Data.Dealers.OrderBy(x => x.Code))
            {
                if (num != null && !d.Code.Equals(num, StringComparison.OrdinalIgnoreCase)) continue;
                decimal umg = Data.UsedMargin(d);
                decimal fpl = Data.DealerFloatPl(d);
                decimal albe = d.Balance + fpl;
                decimal risk = umg > 0 ? Math.Round(albe / umg, 4) : 9999m;
                if (rvalue.HasValue && !Compare(risk, rflag, rvalue.Value)) continue;

                JObject r = new JObject();
                r["num"] = d.Code;
                r["an"] = d.Code;
                r["cname"] = d.Name;
                r["balance"] = N(d.Balance);
                r["albe"] = N(albe);
                r["umg"] = N(umg);
                r["fpl"] = N(fpl);
                r["pl"] = N(d.ClosePl);
                r["pltotal"] = N(d.ClosePl + fpl);
                r["risk"] = N(risk);
                r["rksp1"] = N(d.RiskStep1);
                r["rksp2"] = N(d.RiskStep2);
                decimal key;
                switch (sfield)
                {
                    case 1: key = risk; break;
                    case 2: key = albe; break;
                    case 3: key = fpl; break;
                    case 4: key = d.ClosePl; break;
                    case 5: key = umg; break;
                    case 7: key = d.ClosePl + fpl; break;
                    default: key = 0m; break; // other fields: keep the order by member number
                }
                rows.Add(new KeyValuePair<decimal, JObject>(key, r));
            }
            bool desc = Int(bd, "sdirection", 1) == 2;
            List<JObject> sorted = (desc ? rows.OrderByDescending(x => x.Key) : rows.OrderBy(x => x.Key)).Select(x => x.Value).ToList();
            return Paged(sorted, bd);
        }

        static JObject HoldOrders(JObject bd)
        {
            Dealer d = Data.DealerByCode(Str(bd, "an") ?? "");
            if (d == null) throw new Refused("交易账户不存在：" + Str(bd, "an"));
            JArray hr = new JArray();
            foreach (Position p in Data.Positions.Where(x => x.Did == d.Did).OrderBy(x => x.Hdno))
            {
                Contract c = Data.ContractById(p.Ctid);
                hr.Add(new JObject(new JProperty("hdno", p.Hdno), new JProperty("ctid", c.Id), new JProperty("ctname", c.Name),
                    new JProperty("bsflag", p.Bsflag), new JProperty("qty", N(p.Qty)), new JProperty("fzqty", N(p.Fzqty)),
                    new JProperty("opprice", N(p.OpPrice)), new JProperty("hdprice", N(p.HdPrice)),
                    new JProperty("ontime", p.OnTime.ToString(TimeFormat))));
            }
            return new JObject(new JProperty("hr", hr));
        }

        // type (as TradeMemberFourceCLose_Form sends it): 1 = close sell positions, 2 = close buy positions, 3 = both.
        static JObject ForceClose(JObject bd, Account account)
        {
            Dealer d = Data.DealerByCode(Str(bd, "an") ?? "");
            if (d == null) throw new Refused("交易账户不存在：" + Str(bd, "an"));
            Contract c = Data.ContractById(Long(bd, "ctid") ?? -1);
            if (c == null) throw new Refused("商品不存在");
            int type = Int(bd, "type", 0);
            decimal orqty = Dec(bd, "orqty") ?? 0m;
            decimal orprice = Dec(bd, "orprice") ?? 0m;
            if (type < 1 || type > 3) throw new Refused("强平类型错误");
            if (orqty <= 0) throw new Refused("强平数量必须大于0");
            if (orprice <= 0) throw new Refused("强平价格必须大于0");

            List<int> sides = new List<int>();
            if (type == 2 || type == 3) sides.Add(1);
            if (type == 1 || type == 3) sides.Add(2);
            foreach (int side in sides)
            {
                decimal held = Data.Positions.Where(p => p.Did == d.Did && p.Ctid == c.Id && p.Bsflag == side).Sum(p => p.Qty);
                if (orqty > held)
                {
                    throw new Refused(string.Format("{0}{1}持货数量{2}，不足强平数量{3}", c.Name, side == 1 ? "买" : "卖", held, orqty));
                }
            }

            DateTime now = DateTime.Now;
            foreach (int side in sides)
            {
                decimal left = orqty;
                List<Position> held = Data.Positions.Where(p => p.Did == d.Did && p.Ctid == c.Id && p.Bsflag == side)
                    .OrderBy(p => p.OnTime).ThenBy(p => p.Hdno).ToList();
                foreach (Position p in held)
                {
                    if (left <= 0) break;
                    decimal take = Math.Min(left, p.Qty);
                    decimal pl = (orprice - p.HdPrice) * take * c.AgreeUnit * (side == 1 ? 1 : -1);
                    d.Balance += pl;
                    d.ClosePl += pl;
                    p.Qty -= take;
                    p.Fzqty = Math.Min(p.Fzqty, p.Qty);
                    left -= take;
                    if (p.Qty <= 0) Data.Positions.Remove(p);
                }
                Data.Orders.Add(new LimitOrder
                {
                    Orno = Data.NextOrno++, Did = d.Did, Ctid = c.Id, Ocflag = 2, Bsflag = side == 1 ? 2 : 1, Ortype = 2, Orstatus = 2,
                    Qty = orqty, Teqty = orqty, OrPrice = orprice, TePrice = orprice, OrTime = now, ClTime = now, Oracc = account.An
                });
            }
            c.Last = Math.Round(orprice, c.Scale);
            return new JObject();
        }

        static JObject GoodsInStorage(JObject bd)
        {
            long did = Long(bd, "did") ?? -1;
            JArray lst = new JArray();
            foreach (Goods g in Data.Goods.Where(x => x.Did == did).OrderBy(x => x.Id))
            {
                Dealer d = Data.DealerById(g.Did);
                Contract c = Data.ContractById(g.Ctid);
                JObject r = new JObject();
                r["did"] = g.Did;
                r["rcid"] = g.Rcid;
                r["dcode"] = g.Dcode;
                r["dname"] = g.Dname;
                r["dcateid"] = g.Dcateid;
                r["id"] = g.Id;
                r["hdno"] = g.Hdno;
                r["ctid"] = c.Id;
                r["ctname"] = c.Name;
                r["bsflag"] = g.Bsflag;
                r["bsflagstr"] = g.Bsflag == 1 ? "买" : "卖";
                r["qty"] = N(g.Qty);
                r["freezeqty"] = N(g.FreezeQty);
                r["canqty"] = N(g.CanQty);
                r["price"] = N(g.Price);
                r["floatpl"] = N(Store.FloatPl(c, g.Bsflag, g.Price, g.Qty));
                r["time"] = g.Time.ToString(TimeFormat);
                lst.Add(r);
            }
            return new JObject(new JProperty("lst", lst));
        }

        static JObject ScheduleApply(JObject bd)
        {
            long did = Long(bd, "did") ?? -1;
            long ioid = Long(bd, "ioid") ?? -1;
            decimal qty = Dec(bd, "qty") ?? 0m;
            Goods g = Data.Goods.FirstOrDefault(x => x.Id == ioid);
            if (g == null) throw new Refused("在库货物不存在：" + ioid);
            if (g.Did != did) throw new Refused("该在库货物不属于此交易商");
            if (qty <= 0) throw new Refused("排期数量必须大于0");
            if (qty > g.CanQty) throw new Refused(string.Format("排期数量{0}超过可申请数量{1}", qty, g.CanQty));
            // Type 2 (market delivery) needs a price, as the dialog itself checks.
            if (Int(bd, "type", 0) == 2 && (Dec(bd, "fee") ?? 0m) <= 0) throw new Refused("排期价格必须大于0");
            g.CanQty -= qty;
            g.FreezeQty += qty;
            return new JObject();
        }

        #endregion

        #region helpers

        static JObject DealerColumns(Dealer d)
        {
            JObject r = new JObject();
            r["did"] = d.Did;
            r["drcode"] = d.Code;
            r["drname"] = d.Name;
            r["drctid"] = d.Drctid;
            return r;
        }

        // drcode: exact code; drname: part of the name; drctid: dealer type. Each only when sent.
        static bool DealerMatches(Dealer d, JObject bd)
        {
            string code = Str(bd, "drcode");
            string name = Str(bd, "drname");
            if (code != null && !d.Code.Equals(code, StringComparison.OrdinalIgnoreCase)) return false;
            if (name != null && d.Name.IndexOf(name, StringComparison.OrdinalIgnoreCase) < 0) return false;
            return Matches(bd, "drctid", d.Drctid);
        }

        // True when the key is absent (or -1, "all") or equals the value.
        static bool Matches(JObject bd, string key, long value)
        {
            long? want = Long(bd, key);
            return want == null || want == -1 || want == value;
        }

        static bool Compare(decimal risk, int rflag, decimal rvalue)
        {
            switch (rflag)
            {
                case 1: return risk > rvalue;
                case 2: return risk == rvalue;
                case 3: return risk < rvalue;
                case 4: return risk >= rvalue;
                case 5: return risk <= rvalue;
                default: return true;
            }
        }

        static JObject Paged(List<JObject> rows, JObject bd)
        {
            int page = Math.Max(0, Int(bd, "page", 0));
            int pecount = Int(bd, "pecount", 100);
            if (pecount <= 0) pecount = 100;
            JObject pg = new JObject(new JProperty("page", page), new JProperty("pecount", pecount), new JProperty("tlcount", rows.Count));
            JArray mr = new JArray(rows.Skip(page * pecount).Take(pecount));
            return new JObject(new JProperty("pg", pg), new JProperty("mr", mr));
        }

        // A whole number goes out as an integer, anything else as a decimal.
        static JToken N(decimal d)
        {
            if (d == Math.Truncate(d) && Math.Abs(d) < long.MaxValue) return new JValue((long)d);
            return new JValue(d);
        }

        // Request values may be JSON numbers or strings: read them as trimmed text; empty is absent.
        static string Str(JObject o, string key)
        {
            JValue v = o[key] as JValue;
            if (v == null || v.Value == null) return null;
            string s = Convert.ToString(v.Value, CultureInfo.InvariantCulture).Trim();
            return s.Length == 0 ? null : s;
        }

        static decimal? Dec(JObject o, string key)
        {
            decimal d;
            string s = Str(o, key);
            if (s != null && decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            return null;
        }

        static long? Long(JObject o, string key)
        {
            decimal? d = Dec(o, key);
            return d.HasValue ? (long?)Math.Truncate(d.Value) : null;
        }

        static int Int(JObject o, string key, int fallback)
        {
            long? l = Long(o, key);
            return l.HasValue ? (int)l.Value : fallback;
        }

        static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.Default.GetBytes(text));
                return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
            }
        }

        #endregion
    }
}
