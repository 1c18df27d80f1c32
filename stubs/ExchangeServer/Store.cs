// Stand-in for the exchange's server (not the real one): the in-memory data it works on,
// loaded from seed.json at start. Nothing is written back; a restart begins from the seed again.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ExchangeServer
{
    class Account
    {
        public string An;
        public string Pwd;
        public long Did;
        public string Name;
    }

    class Dealer
    {
        public long Did;
        public string Code;
        public string Name;
        public int Drctid;
        public decimal Balance;
        public decimal MarginRate;
        public decimal RiskStep1;
        public decimal RiskStep2;
        public decimal ClosePl;
    }

    class Contract
    {
        public long Id;
        public string Symbol;
        public string Name;
        public int Scale;
        public int AgreeUnit;
        public decimal StepUnit;
        public decimal MinQty;
        public decimal Last;

        // One price tick: 10^-scale, as the client's price boxes step.
        public decimal Tick
        {
            get
            {
                decimal t = 1m;
                for (int i = 0; i < Scale; i++) t /= 10m;
                return t;
            }
        }
    }

    class Position
    {
        public long Hdno;
        public long Did;
        public long Ctid;
        public int Bsflag;
        public decimal Qty;
        public decimal Fzqty;
        public decimal OpPrice;
        public decimal HdPrice;
        public DateTime OnTime;
        public string Oracc;
    }

    class LimitOrder
    {
        public long Orno;
        public long Did;
        public long Ctid;
        public int Ocflag;
        public int Bsflag;
        public int Ortype;
        public int Orstatus;
        public decimal Qty;
        public decimal Teqty;
        public decimal OrPrice;
        public decimal TePrice;
        public DateTime OrTime;
        public DateTime? ClTime;
        public string Oracc;
    }

    class Goods
    {
        public long Id;
        public long Did;
        public long Rcid;
        public string Dcode;
        public string Dname;
        public long Dcateid;
        public long Hdno;
        public long Ctid;
        public int Bsflag;
        public decimal Qty;
        public decimal FreezeQty;
        public decimal CanQty;
        public decimal Price;
        public DateTime Time;
    }

    class Store
    {
        public int HoldDays = 30;
        public List<Account> Accounts = new List<Account>();
        public List<Dealer> Dealers = new List<Dealer>();
        public List<Contract> Contracts = new List<Contract>();
        public List<Position> Positions = new List<Position>();
        public List<LimitOrder> Orders = new List<LimitOrder>();
        public List<Goods> Goods = new List<Goods>();
        public long NextOrno = 400001;

        public static Store Load(string path)
        {
            JObject seed = JObject.Parse(File.ReadAllText(path, System.Text.Encoding.UTF8));
            Store s = new Store();
            DateTime now = DateTime.Now;
            DateTime today = DateTime.Today;
            if (seed["holddays"] != null) s.HoldDays = (int)seed["holddays"];

            foreach (JObject o in seed["accounts"])
            {
                s.Accounts.Add(new Account { An = (string)o["an"], Pwd = (string)o["pwd"], Did = (long)o["did"], Name = (string)o["name"] });
            }
            foreach (JObject o in seed["dealers"])
            {
                s.Dealers.Add(new Dealer
                {
                    Did = (long)o["did"], Code = (string)o["code"], Name = (string)o["name"], Drctid = (int)o["drctid"],
                    Balance = (decimal)o["balance"], MarginRate = (decimal)o["mrate"],
                    RiskStep1 = (decimal)o["rksp1"], RiskStep2 = (decimal)o["rksp2"]
                });
            }
            foreach (JObject o in seed["contracts"])
            {
                s.Contracts.Add(new Contract
                {
                    Id = (long)o["id"], Symbol = (string)o["symbol"], Name = (string)o["name"], Scale = (int)o["scale"],
                    AgreeUnit = (int)o["aeunit"], StepUnit = (decimal)o["spunit"], MinQty = (decimal)o["minqty"], Last = (decimal)o["last"]
                });
            }

            // Positions: generated from the groups, in a fixed way (see the seed's _comment).
            long hdno = 200001;
            foreach (JObject g in seed["positiongroups"])
            {
                Dealer d = s.DealerById((long)g["did"]);
                Contract c = s.ContractById((long)g["ctid"]);
                int count = (int)g["count"];
                decimal qty = (decimal)g["qty"];
                decimal price = (decimal)g["price"];
                decimal spread = (decimal)g["spread"];
                int days = (int)g["days"];
                for (int i = 0; i < count; i++)
                {
                    Position p = new Position();
                    p.Hdno = hdno++;
                    p.Did = d.Did;
                    p.Ctid = c.Id;
                    p.Bsflag = (int)g["bsflag"];
                    p.Qty = qty + (i % 3) * c.StepUnit;
                    p.Fzqty = (i % 9 == 8) ? p.Qty : ((i % 4 == 3) ? c.StepUnit : 0m);
                    p.OpPrice = Math.Round(price + ((i * 7) % 5 - 2) * spread, c.Scale);
                    p.HdPrice = Math.Round(p.OpPrice + ((i % 3) - 1) * spread / 2m, c.Scale);
                    p.OnTime = today.AddDays(-((days + i) % 15)).AddHours(9).AddMinutes(30 + i * 3);
                    p.Oracc = d.Code;
                    s.Positions.Add(p);
                }
            }

            foreach (JObject o in seed["limitorders"])
            {
                int clago = (int)o["clago"];
                s.Orders.Add(new LimitOrder
                {
                    Orno = (long)o["orno"], Did = (long)o["did"], Ctid = (long)o["ctid"], Ocflag = (int)o["ocflag"],
                    Bsflag = (int)o["bsflag"], Ortype = (int)o["ortype"], Orstatus = (int)o["orstatus"],
                    Qty = (decimal)o["qty"], Teqty = (decimal)o["teqty"], OrPrice = (decimal)o["orprice"], TePrice = (decimal)o["teprice"],
                    OrTime = now.AddMinutes(-(int)o["ago"]),
                    ClTime = clago < 0 ? (DateTime?)null : now.AddMinutes(-clago),
                    Oracc = (string)o["oracc"]
                });
            }

            foreach (JObject o in seed["goods"])
            {
                s.Goods.Add(new Goods
                {
                    Id = (long)o["id"], Did = (long)o["did"], Rcid = (long)o["rcid"], Dcode = (string)o["dcode"], Dname = (string)o["dname"],
                    Dcateid = (long)o["dcateid"], Hdno = (long)o["hdno"], Ctid = (long)o["ctid"], Bsflag = (int)o["bsflag"],
                    Qty = (decimal)o["qty"], FreezeQty = (decimal)o["freezeqty"], CanQty = (decimal)o["canqty"],
                    Price = (decimal)o["price"], Time = today.AddDays(-(int)o["days"]).AddHours(10)
                });
            }
            return s;
        }

        public Dealer DealerById(long did)
        {
            return Dealers.FirstOrDefault(d => d.Did == did);
        }

        public Dealer DealerByCode(string code)
        {
            return Dealers.FirstOrDefault(d => string.Equals(d.Code, code, StringComparison.OrdinalIgnoreCase));
        }

        public Contract ContractById(long id)
        {
            return Contracts.FirstOrDefault(c => c.Id == id);
        }

        // Floating profit of a quantity held at holdPrice: (last - hold) x qty x agree unit, negated for sells.
        public static decimal FloatPl(Contract c, int bsflag, decimal holdPrice, decimal qty)
        {
            decimal pl = (c.Last - holdPrice) * qty * c.AgreeUnit;
            return Math.Round(bsflag == 2 ? -pl : pl, 2);
        }

        // Used margin of a dealer: sum of qty x hold price x agree unit x the dealer's margin rate.
        public decimal UsedMargin(Dealer d)
        {
            decimal m = 0m;
            foreach (Position p in Positions.Where(x => x.Did == d.Did))
            {
                m += p.Qty * p.HdPrice * ContractById(p.Ctid).AgreeUnit * d.MarginRate;
            }
            return Math.Round(m, 2);
        }

        public decimal DealerFloatPl(Dealer d)
        {
            decimal pl = 0m;
            foreach (Position p in Positions.Where(x => x.Did == d.Did))
            {
                pl += FloatPl(ContractById(p.Ctid), p.Bsflag, p.HdPrice, p.Qty);
            }
            return pl;
        }
    }
}
