using System.Collections.Generic;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 行情
    /// </summary>
    public class Quote
    {
        /// <summary>
        /// 合约ID
        /// </summary>
        public long id;
        /// <summary>
        /// 最新价
        /// </summary>
        public decimal n;

        /// <summary>
        /// A shallow copy, but both fields are value types, so the copy is fully independent.
        /// </summary>
        public Quote Copy()
        {
            return (Quote)MemberwiseClone();
        }
    }

    /// <summary>
    /// 盘口一档：价格与数量
    /// </summary>
    public class PriceVolume
    {
        public decimal p;
        public decimal v;
    }

    /// <summary>
    /// 买卖盘口
    /// </summary>
    public class QuotePV
    {
        public long ctid;
        /// <summary>
        /// 买盘，买一在前
        /// </summary>
        public List<PriceVolume> b = new List<PriceVolume>();
        /// <summary>
        /// 卖盘，卖一在前
        /// </summary>
        public List<PriceVolume> s = new List<PriceVolume>();

        /// <summary>
        /// Only the lists are new; the PriceVolume entries are shared, so changing p or v on the
        /// copy changes the original.
        /// </summary>
        public QuotePV Copy()
        {
            QuotePV _copy = new QuotePV();
            _copy.ctid = ctid;
            _copy.b = new List<PriceVolume>(b);
            _copy.s = new List<PriceVolume>(s);
            return _copy;
        }
    }

    /// <summary>
    /// 行情列表
    /// </summary>
    public class QuoteArrayList : List<Quote>
    {
        /// <summary>
        /// Takes the snapshot under the list's own lock. This only protects callers if writers lock
        /// the same instance. The snapshot shares its Quote objects.
        /// </summary>
        public QuoteArrayList CopyLock()
        {
            lock (this)
            {
                QuoteArrayList _list = new QuoteArrayList();
                _list.AddRange(this);
                return _list;
            }
        }

        /// <summary>
        /// Returns null when no quote has this id. The returned Quote is the shared instance.
        /// </summary>
        public Quote GetLock(long id)
        {
            lock (this)
            {
                return Find(q => q.id == id);
            }
        }
    }

    /// <summary>
    /// 盘口列表
    /// </summary>
    public class QuotePVArrayList : List<QuotePV>
    {
        public QuotePV GetLock(long id)
        {
            lock (this)
            {
                return Find(q => q.ctid == id);
            }
        }
    }
}
