namespace ExchangeRiskClient
{
    /// <summary>
    /// 按商品和买卖方向聚合的持货
    /// </summary>
    public class HoldTotalInfo
    {
        public long m_lContractId;
        public int m_iBSType;
        public decimal m_dbTotalQty;
        /// <summary>
        /// 订立价×数量之和
        /// </summary>
        public decimal m_dbTotalOpenPrice;
        /// <summary>
        /// 持货价×数量之和
        /// </summary>
        public decimal m_dbTotalHoldPrice;
        public decimal m_dbTotalFloatPL;
        public decimal m_dbClosePrice;
    }
}
