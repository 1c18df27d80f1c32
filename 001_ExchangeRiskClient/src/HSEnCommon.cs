using System;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 账户类型
    /// </summary>
    public enum enAccountType
    {
        /// <summary>
        /// 管理员
        /// </summary>
        Manager             = 1,
    }
    /// <summary>
    /// 账户状态
    /// </summary>
    public enum enAccountStatus
    {
        /// <summary>
        /// 未知
        /// </summary>
        UnKown          = 0,
        /// <summary>
        /// 签约(交易员正常登陆交易)
        /// </summary>
        Signed          = 1,
        /// <summary>
        /// 销户
        /// </summary>
        Terminated      = 2,
        /// <summary>
        /// 冻结
        /// </summary>
        Freezed         = 3,
        /// <summary>
        /// 后台账户
        /// </summary>
        Member          = 4,
        /// <summary>
        /// 正常
        /// </summary>
        Normal          = 5
    }

    /// <summary>
    /// 预期平仓方向
    /// </summary>
    public enum enBuyOrSellType
    {
        /// <summary>
        /// Sides of an expected-close order. No member is 0, so an unset value matches no side.
        /// </summary>
        Buy      = 1,
        Sell     = 2,
        /// <summary>
        /// Value 3 stands for both directions and is a member of its own, not a flag combination;
        /// the enum carries no Flags attribute.
        /// </summary>
        BuyAndSell=3,
    }

    /// <summary>
    /// 延期补偿类型
    /// </summary>
    public enum enChargeType
    {
        /// <summary>
        /// 固定金额
        /// </summary>
        Fixed = 1,
        /// <summary>
        /// 百分比
        /// </summary>
        Percent = 2
    }

    /// <summary>
    /// 客户端检查更新
    /// </summary>
    public enum enCheckUpdateResult
    {
        /// <summary>
        /// 检查到有更新
        /// </summary>
        Update      = 1,
        /// <summary>
        /// 未检查到更新
        /// </summary>
        UnUpdate    = 2,
        /// <summary>
        /// 检查过程中发生异常
        /// </summary>
        Exception   = 3,
    }

    /// <summary>
    /// 交易会员类型
    /// </summary>
    public enum enDealerType
    {
        /// <summary>
        /// 交易所
        /// </summary>
        Exchange = 1,
        /// <summary>
        /// 清算会员
        /// </summary>
        ReckonMember = 2,
        /// <summary>
        /// 交易会员
        /// </summary>
        TradeMember = 3,
        /// <summary>
        /// 经纪会员
        /// </summary>
        BrokerMember = 4,
        /// <summary>
        /// 客户
        /// </summary>
        Customer = 5
    }

    /// <summary>
    /// 延期费类型
    /// </summary>
    public enum enDeferredType
    {
        /// <summary>
        /// Fixed is 1 and Percent is 2, the same pairing used for charge, margin and quote spread
        /// types.
        /// </summary>
        Fixed   = 1,
        /// <summary>
        /// No member is 0, so a default value is neither fixed nor percentage.
        /// </summary>
        Percent = 2
    }

    /// <summary>
    /// 现货交收状态
    /// </summary>
    public enum enDeliverySecStatus
    {
        /// <summary>
        /// 待交货
        /// </summary>
        WaitDelivery    = 1,
        /// <summary>
        /// 交货中
        /// </summary>
        Deliverying     = 2,
        /// <summary>
        /// 已交货
        /// </summary>
        Deliveryed      = 3,
        /// <summary>
        /// 买家违约
        /// </summary>
        BuyerDefault    = 4,
        /// <summary>
        /// 卖家违约
        /// </summary>
        SallerDefault   = 5,
        /// <summary>
        /// 双方违约
        /// </summary>
        AllDefault      = 6,
        /// <summary>
        /// 双方违约且未交发票
        /// </summary>
        AllDefaultNoInvoice = 7,
    }

    /// <summary>
    /// 修改（新）挂单类型
    /// </summary>
    public enum enEditOrderType
    {
        /// <summary>
        /// 修改开仓Q/S
        /// </summary>
        Limit_Open,
        /// <summary>
        /// 修改平仓Q/S
        /// </summary>
        Limit_Close
    }

    /// <summary>
    /// Market phases numbered 1 to 10 in the listed order, from opening through settlement
    /// complete. No member is 0, so an unset value names no phase.
    /// </summary>
    public enum enMarketStatusType
    {
        /// <summary>
        /// 开盘	
        /// </summary>
        Opening             = 1,
        /// <summary>
        /// 开盘完毕
        /// </summary>
        Opening_complete    = 2,
        /// <summary>
        /// 竞价
        /// </summary>
        BiddingPrice        = 3,
        /// <summary>
        /// 竞价完毕
        /// </summary>
        BiddingPrice_complete = 4,
        /// <summary>
        /// 交易
        /// </summary>
        Trading             = 5,
        /// <summary>
        /// 交易间休息
        /// </summary>
        Internode_rest      = 6,
        /// <summary>
        /// 停止交易
        /// </summary>
        Trade_Stop          = 7,
        /// <summary>
        /// 收盘
        /// </summary>
        Trade_Close         = 8,
        /// <summary>
        /// 结算
        /// </summary>
        Reckoning           = 9,
        /// <summary>
        /// 结算完毕
        /// </summary>
        Reckon_complete     = 10
    }

    /// <summary>
    /// 保证金类型
    /// </summary>
    public enum enMarginType
    {
        /// <summary>
        /// Fixed is 1 and Percent is 2, the same numbering as the other fixed-or-percentage enums
        /// here.
        /// </summary>
        Fixed   = 1,
        /// <summary>
        /// An unset value of 0 matches neither Fixed nor Percent.
        /// </summary>
        Percent = 2
    }

    /// <summary>
    /// 风控条件比较类型
    /// </summary>
    public enum enMonitorRiskConditionType
    {
        /// <summary>
        /// 大于
        /// </summary>
        Bigger      = 1,
        /// <summary>
        /// 等于
        /// </summary>
        Equal       = 2,
        /// <summary>
        /// 小于
        /// </summary>
        Less        = 3,
        /// <summary>
        /// 大于等于
        /// </summary>
        BiggerEqual = 4,
        /// <summary>
        /// 小于等于
        /// </summary>
        LessEqual   = 5
    }

    /// <summary>
    /// Only NoShow is declared. Because it is 0, any unset field of this type reads as NoShow.
    /// </summary>
    public enum enNTViewColType
    {
        /// <summary>
        /// This is the default value of the enum, so a column type that is never assigned is
        /// treated as not shown.
        /// </summary>
        NoShow              =0,
    }

    /// <summary>
    /// 开平类型
    /// </summary>
    public enum enOpenCloseType
    {
        /// <summary>
        /// 开仓
        /// </summary>
        Open    = 1,
        /// <summary>
        /// 平仓
        /// </summary>
        CLose   = 2
    }

    /// <summary>
    /// No member is 0, so a default or unset value of this type names no deal type. Values 1 to 7
    /// pair each open kind with its close and cancel kinds.
    /// </summary>
    public enum enOrderDealType
    {
        /// <summary>
        /// 限价开仓
        /// </summary>
        XianOpen            = 1,
        /// <summary>
        /// 限价全部止损平仓
        /// </summary>
        XianClose_ZhiSun    = 2,
        /// <summary>
        /// 限价全部止盈平仓
        /// </summary>
        XianClose_ZhiYing   = 3,
        /// <summary>
        /// 限价开仓挂单取消
        /// </summary>
        XianOpen_Cancle     = 4,
        /// <summary>
        /// 限时开仓
        /// </summary>
        LimitTime_Open      = 5,
        /// <summary>
        /// 限时全部平仓
        /// </summary>
        LimitTime_Close     = 6,
        /// <summary>
        /// 限时开仓挂单取消
        /// </summary>
        LimitTime_Cancle    = 7,
    }

    #region 交易
    /// <summary>
    /// 预期平仓单状态
    /// </summary>
    public enum enLimitOrderStatus
    {
        /// <summary>
        /// 正常挂单中
        /// </summary>
        Limit        = 1,
        /// <summary>
        /// 全部成交
        /// </summary>
        OrderAll    = 2,
        /// <summary>
        /// 已撤销
        /// </summary>
        Cancle      = 3,
        /// <summary>
        /// 部分成交
        /// </summary>
        OrderPart    = 4,
        /// <summary>
        /// 部分成交(剩余已撤销)
        /// </summary>
        OrderPartAndCancle = 5,
    }

    /// <summary>
    /// Order kinds. The numbers match enOpenCloseType, with Open as 1 and Close as 2.
    /// </summary>
    public enum enOrderOrderType
    {
        /// <summary>
        /// Open is 1. A default of 0 matches no member.
        /// </summary>
        Open  = 1,
        /// <summary>
        /// Close is 2. If the two enums are converted through their numbers, the pairing with
        /// enOpenCloseType must stay the same.
        /// </summary>
        Close = 2
    }
    #endregion

    /// <summary>
    /// 行情报价类型
    /// </summary>
    public enum enQuotePointType
    {
        /// <summary>
        /// 固定点差
        /// </summary>
        Fixed = 1,
        /// <summary>
        /// 百分比点差
        /// </summary>
        Percent = 2
    }

    /// <summary>
    /// 行情价格异动状态
    /// </summary>
    public enum enQuoteType
    {
        /// <summary>
        /// 买价红色持续
        /// </summary>
        Red_DuoKai          = 1,
        /// <summary>
        /// 卖价红色持续
        /// </summary>
        Red_KongPing        = 2,
        /// <summary>
        /// 买卖价红色持续
        /// </summary>
        Red_ShuangKai       = 3,
        /// <summary>
        /// 买卖价红色闪烁
        /// </summary>
        Red_ShuangPing      = 4,
        /// <summary>
        /// 买卖价红色闪烁，买价绿色持续
        /// </summary>
        Red_DuoHuan         = 5,
        /// <summary>
        /// 买价绿色持续
        /// </summary>
        Green_KongKai       = 6,
        /// <summary>
        /// 卖价绿色持续
        /// </summary>
        Green_DuoPing       = 7,
        /// <summary>
        /// 买卖价绿色持续
        /// </summary>
        Green_ShuangKai     = 8,
        /// <summary>
        /// 买卖价绿色闪烁
        /// </summary>
        Green_ShuangPing    = 9,
        /// <summary>
        /// 买卖价绿色闪烁、卖价红色持续
        /// </summary>
        Green_KongHuan      = 10
    }

    /// <summary>
    /// 提货申请状态
    /// </summary>
    public enum enScheduleStatus
    {
        /// <summary>
        /// 提交待审核
        /// </summary>
        Applyed     = 0,
        /// <summary>
        /// 已完成
        /// </summary>
        Finished    = 1,
        /// <summary>
        /// 已取消
        /// </summary>
        Cancled     = 2,
    }

    /// <summary>
    /// 现货提货申请类型
    /// </summary>
    public enum enScheuleApplyType
    {
        /// <summary>
        /// 面对面现货交收
        /// </summary>
        FaceToFaceScheule   = 1,
        /// <summary>
        /// 市场化交收
        /// </summary>
        MarketScheule       = 2
    }

    /// <summary>
    /// 资金统计排序字段
    /// </summary>
    public enum enFundsSortField
    {
        /// <summary>
        /// Sort key codes for funds statistics run 1 to 9. No member is 0, so an unset field
        /// selects no sort column.
        /// </summary>
        Risk        = 1,
        Rights      = 2,
        FloatPL     = 3,
        ClosePL     = 4, 
        UsedMargin  = 5,
        Charge      = 6,
        /// <summary>
        /// PlTotal is 7; the transfer totals follow as 8 and 9.
        /// </summary>
        PlTotal      = 7,
        /// <summary>
        /// 转账入金
        /// </summary>
        AmountInTotal = 8,
        /// <summary>
        /// 转账出金
        /// </summary>
        AmountOutTotal = 9

    }

    /// <summary>
    /// 通讯加密类型
    /// </summary>
    public enum enEncryptionType
    {
        /// <summary>
        /// NoEncryption is 0, so an unset encryption type means plain communication.
        /// </summary>
        NoEncryption    = 0,
        /// <summary>
        /// These numbers are the codes for the encryption modes. Renumbering them would change how
        /// a stored or exchanged setting is read.
        /// </summary>
        AES             = 1,
        DES             = 2,
    }

    /// <summary>
    /// 交易员功能类型
    /// </summary>
    public enum enFunctionType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknow      = -1,
        /// <summary>
        /// 信息查询
        /// </summary>
        TradeInfo   = 1,
    }

    /// <summary>
    /// 排序类型
    /// </summary>
    public enum enSortType
    {
        /// <summary>
        /// Asc is 1 and Desc is 2. A default of 0 is neither direction.
        /// </summary>
        Asc     = 1,
        Desc    = 2
    }

    /// <summary>
    /// 交易员登陆交易权限
    /// </summary>
    public enum enTradeRightsType
    {
        /// <summary>
        /// No is 0, so a default or unassigned rights value denies trading rights.
        /// </summary>
        No  = 0,
        /// <summary>
        /// Any stored value other than 0 or 1 matches neither member.
        /// </summary>
        Yes = 1
    }

    /// <summary>
    /// 客户端升级标识
    /// </summary>
    public enum enUpdateFlag
    {
        /// <summary>
        /// 强制升级
        /// </summary>
        Update   = 1,
        /// <summary>
        /// 不强制升级
        /// </summary>
        UnUpdate = 2
    }
    
    /// <summary>
    /// 登录应用平台类型
    /// </summary>
    public enum enloginSourceType
    {
        /// <summary>
        /// Web风控
        /// </summary>
        WebManage = 1,
        /// <summary>
        /// Web交易
        /// </summary>
        WebTradeClient = 2,
        /// <summary>
        /// PC风控
        /// </summary>
        PCManage = 3,
        /// <summary>
        /// PC交易
        /// </summary>
        PCTradeClient = 4,
        /// <summary>
        /// Android风控
        /// </summary>
        AndroidManage = 5,
        /// <summary>
        /// Android交易
        /// </summary>
        AndroidTradeClient = 6,
        /// <summary>
        /// PC客户端后台代理
        /// </summary>
        PCAgentClient = 7,
        /// <summary>
        /// PC交易所风控
        /// </summary>
        PCExchangeRisk = 8,
        /// <summary>
        /// PC清市风控
        /// </summary>
        PCMemberRisk = 9,
        /// <summary>
        /// Iphone交易
        /// </summary>
        IphoneTradeClient = 10,
        /// <summary>
        /// PC清算服务交易
        /// </summary>
        PCReckonMemberTradeClient = 11,
        /// <summary>
        /// Iphone风控
        /// </summary>
        IphoneManage = 12
    }

    /// <summary>
    /// 配置运行模式
    /// </summary>
    public enum enServiceRunMode
    {
        /// <summary>
        /// Http is 0, so a run mode that is never set selects plain Http.
        /// </summary>
        Http = 0,
        /// <summary>
        /// Https is 1. Any other stored number maps to neither member.
        /// </summary>
        Https = 1
    }
}
