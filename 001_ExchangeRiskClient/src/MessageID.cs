namespace ExchangeRiskClient
{
    #region 系统消息报文标识
    /// <summary>
    /// 系统消息报文标识
    /// </summary>
    public enum MessageID : int
    {
        #region   UI消息
        /// <summary>
        /// Http交互错误
        /// </summary>
        UI_HttpService_Err                                    = -1,
        /// <summary>
        /// Http返回数据错误
        /// </summary>
        UI_HttpService_RespDataErr                            = -2,
        /// <summary>
        /// Http交互网络断开
        /// </summary>
        UI_HttpService_NetorkLinkErr                           = -3,
        /// <summary>
        /// Http请求数据错误
        /// </summary>
        UI_HttpService_ReqDataErr                              = -4,
        /// <summary>
        /// WebSocket交互状态发生改变
        /// </summary>
        UI_WebSocketService_StateChange                        = -7,
        /// <summary>
        /// WebSocket交互心跳故障
        /// </summary>
        UI_WebSocketService_HeartErr                           = -8,
        /// <summary>
        /// 消息服务重连
        /// </summary>
        UI_Service_ReConnect                                   = -9,
        /// <summary>
        /// 切换通讯方式
        /// </summary>
        UI_Service_SwitchLink                                  = -10,
        /// <summary>
        /// 行情产生变化
        /// </summary>
        UI_Quote_Change                                        = 1,
        /// <summary>
        /// 切换市场状态
        /// </summary>
        UI_Market_StatusChange                                = 10,
        /// <summary>
        /// 切换合约
        /// </summary>
        UI_Switch_Contract                                    = 21,
        #endregion

        #region WebSocket交互消息
        /// <summary>
        /// WebSocket心跳发送
        /// </summary>
        ID_WebSockrt_Heart                                     = 3101,
        #endregion

        #region 基础消息
        /// <summary>
        /// 交易员登陆
        /// </summary>
        ID_TraderLogin_in                                     = 10001,
        /// <summary>
        /// 交易员退出
        /// </summary>
        ID_TraderLogin_out                                    = 10002,
        /// <summary>
        /// 获取验证码图片
        /// </summary>
        ID_VerifyCode_Get                                     = 10003,
        /// <summary>
        /// 获取指定合约的最新行情
        /// </summary>
        ID_TickQuote_Last_Get                                 = 10110,
        /// <summary>
        /// 缓存数据属性更新推送(Socket)
        /// </summary>
        ID_Quote_Tick_Ex                                      = 1,
        /// <summary>
        /// 获取盘口数据二
        /// </summary>
        ID_Order_PriceVolume_Get                               = 15261,
        /// <summary>
        /// 买卖盘口数据推送
        /// </summary>
        ID_Order_PriceVolume_Push                             = 2,
        /// <summary>
        /// 交易所市场状态查询
        /// </summary>
        ID_Market_Status_Get                                  = 11008,
        /// <summary>
        /// [APP行情专用]获取所有正在交易的合约基础参数 (APP用统一合约规范)
        /// </summary>
        ID_Contract_BaseInfo_Get                              = 11029,
        /// <summary>
        /// 清算会员资金信息查询
        /// </summary>
        ID_ReckonMemberFunds_Get                              = 11031,
        /// <summary>
        /// 【已改造】客户资金信息查询
        /// </summary>
        ID_CustomerFunds_Get                                  = 11032,
        /// <summary>
        /// 【已改造】交易会员资金信息查询
        /// </summary>
        ID_TradeMemberFunds_Get                               = 11035,
        /// <summary>
        /// 在线账户查询
        /// </summary>
        ID_OnLineAccount_Get                                   = 11033,
        /// <summary>
        /// 查询持仓（最简）
        /// </summary>
        ID_HoldOrder_Get                                      = 11007,
        /// <summary>
        /// 历史行情查询
        /// </summary>
        ID_TickQuote_His_Get                                  = 10115,
        /// <summary>
        /// 【新】交易员修改登陆密码
        /// </summary>
        ID_Modify_PassWord                                    = 12203,
        /// <summary>
        /// 强制平仓人工提交
        /// </summary>
        ID_FourceClose_commit                                 = 12211,
        /// <summary>
        /// 市场交易阶段推送
        /// </summary>
        ID_Market_StatusChange                                = 15257,
        #endregion

        #region 风控专用
        /// <summary>
        /// 【已改造】持仓明细查询
        /// </summary>
        ID_Monitor_HoldorderDetail                            = 11040,
        /// <summary>
        /// 【已改造】品种持仓汇总查询
        /// </summary>
        ID_Monitor_HoldorderTotal                             = 11039,
        /// <summary>
        /// 【已改造】品种下合约持仓汇总查询
        /// </summary>
        ID_Monitor_ContractHoldorderTotal                     = 11038,
        /// <summary>
        /// 【已改造】预期平仓查询
        /// </summary>
        ID_Monitor_Limitorder                                  = 11041,
        #endregion

        #region 基础资料服务
        /// <summary>
        /// 用户在库货物查询
        /// </summary>
        ID_Get_InOut_Storage                                  = 19002,
        /// <summary>
        /// 现货交收申请提交
        /// </summary>
        ID_Apply_Schedule                                     = 19003,
        /// <summary>
        /// 交收申请查询
        /// </summary>
        ID_Get_Schedule                                       = 19004,
        /// <summary>
        /// 交收申请详情查询（交易员客户端申请详情弹窗调用）
        /// </summary>
        ID_Get_Schedule_Detail                                = 19006,
        #endregion
    }
    #endregion
}
