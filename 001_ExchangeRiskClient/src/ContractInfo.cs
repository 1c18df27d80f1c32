using System;
using System.Collections.Generic;
using System.Globalization;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 合约(商品)信息
    /// </summary>
    public class ContractInfo
    {
        public long m_lId;
        public string m_szName;
        /// <summary>
        /// 价格小数位数
        /// </summary>
        public int m_iScale;
        /// <summary>
        /// 数量步长
        /// </summary>
        public decimal m_dbStepUnit;
        /// <summary>
        /// 合约单位
        /// </summary>
        public int m_iAgreeUnit;
        public CParameterQty m_cCParameterQty = new CParameterQty();

        public Quote QuoteInfo { get; set; }
        public QuotePV QuotePVInfo { get; set; }

        /// <summary>
        /// 数量小数位数，取自数量步长
        /// </summary>
        public int QtyDecimalPlaces()
        {
            string _step = m_dbStepUnit.ToString("0.##########", CultureInfo.InvariantCulture);
            int _dot = _step.IndexOf('.');
            return _dot < 0 ? 0 : _step.Length - _dot - 1;
        }

        /// <summary>
        /// 最小价格变动单位
        /// </summary>
        public decimal GetFactor_Narrow()
        {
            return 1m / (decimal)Math.Pow(10, m_iScale);
        }

        /// <summary>
        /// 最新价文本，无行情时为空价标识
        /// </summary>
        public string GetCurLastPrice_sz()
        {
            return QuoteInfo == null ? GlobalInfo.g_szPriceBlankFlag : QuoteInfo.n.ToString("F" + m_iScale);
        }
    }

    /// <summary>
    /// 合约数量参数
    /// </summary>
    public class CParameterQty
    {
        public decimal m_dbMinQty;
    }

    /// <summary>
    /// 合约列表
    /// </summary>
    public class ContractArrayList : List<ContractInfo>
    {
        public ContractArrayList CopyLock()
        {
            lock (this)
            {
                ContractArrayList _list = new ContractArrayList();
                _list.AddRange(this);
                return _list;
            }
        }

        public ContractInfo GetLock(long id)
        {
            lock (this)
            {
                return Find(c => c.m_lId == id);
            }
        }
    }
}
