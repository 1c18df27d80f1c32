using GarriRel.message;

namespace ExchangeRiskClient
{
    #region 各窗口使用的消息标识名称(取值于MessageID)
    /// <summary>
    /// Members take their values from MessageID, so casting a member to int gives the message ID
    /// used in message signs.
    /// </summary>
    public static class DefineDictionary
    {
        public enum _enumAccount_request
        {
            /// <summary>
            /// 商品持货单汇总监控
            /// </summary>
            Monitor_ContractHoldOrderTotalMonitor = MessageID.ID_Monitor_ContractHoldorderTotal,
            /// <summary>
            /// 推送订阅类型
            /// </summary>
            Subscibe_CommandTaskNumChange = enHSMessageType.Post,
        }
    }

    public enum enMsgType
    {
        /// <summary>
        /// 委托单监控
        /// </summary>
        BIZ_HOLDORDER_CURRENT_MONITOR = MessageID.ID_Monitor_Limitorder,
        /// <summary>
        /// 推送订阅标识
        /// </summary>
        BIZ_HOLDORDER_CURRENT_LISTENER = MessageID.ID_Quote_Tick_Ex,
    }

    public enum MyCommand
    {
        /// <summary>
        /// 行情推送
        /// </summary>
        DataPacket_Type_Quote = MessageID.ID_Quote_Tick_Ex,
        /// <summary>
        /// 盘口推送
        /// </summary>
        DataPacket_Type_QuotePV = MessageID.ID_Order_PriceVolume_Push,
        /// <summary>
        /// 查询持仓
        /// </summary>
        DataPacket_Type_GetHoldOrder = MessageID.ID_HoldOrder_Get,
        /// <summary>
        /// 交易会员资金
        /// </summary>
        DataPacket_Type_GetSumJSTJ = MessageID.ID_TradeMemberFunds_Get,
        /// <summary>
        /// 强制平仓
        /// </summary>
        DataPacket_Type_PostFourceCloseOrder = MessageID.ID_FourceClose_commit,
    }

    public static class ServerMessage
    {
        public enum ID
        {
            /// <summary>
            /// 排期申请
            /// </summary>
            ScheduleApply = MessageID.ID_Apply_Schedule,
        }
    }
    #endregion
}
