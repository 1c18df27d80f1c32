/*
 * Gathers the short string keys used for packet fields in one place, as public static string
 * fields on a class that has no behaviour. Fields are grouped by prefix: a header and body set,
 * then one set per message kind, where _req_ fields and _rsp_ or _res_ fields separate request
 * keys from reply keys and many groups carry no marker at all. Literals repeat across groups, for
 * example "num", "did", "ctid" and "lst", so a key only has meaning inside the group and packet
 * part it is read from. Nothing ties duplicate fields together: editing one value leaves every
 * other field with the old literal.
 */
namespace ExchangeRiskClient
{
    /// <summary>
    /// The class has default internal accessibility, so only code in the same assembly reaches
    /// these keys. None of the fields is const or readonly: each is an ordinary static field set by
    /// its initializer, so an assignment anywhere at run time changes the key for every later
    /// reader, and the fields cannot be used as constant case labels in a switch.
    /// </summary>
    class MyKeys
    {
      /// <summary>
      /// The empty constructor creates an object with no state of its own; every field is static,
      /// so values are read through MyKeys.FieldName and are the same whether or not an instance
      /// exists.
      /// </summary>
      public  MyKeys()
        {
        }

        /* 报文的头部 */

        public static string DataPacket_head = "hd";
        /// <summary>
        /// 请求方法类型
        /// </summary>
        public static string DataPacket_head_protocolid = "pi";
        /// <summary>
        /// 用户会话ID
        /// </summary>
        public static string DataPacket_head_sessionid = "si";
        /// <summary>
        /// 消息序列号，用以标识和匹配消息(跨连接唯一)
        /// </summary>
        public static string DataPacket_head_sequence = "sq";
        /// <summary>
        /// 响应返回编号
        /// </summary>
        public static string DataPacket_head_retid = "rid";
        /// <summary>
        /// 响应返回信息
        /// </summary>
        public static string DataPacket_head_retmsg = "rmsg";

        /* 报文的身体 */

        /// <summary>
        /// 报文的身体
        /// </summary>
        public static string DataPacket_body = "bd";
        /// <summary>
        /// 报价块
        /// </summary>
        public static string DataPacket_body_quotion = "qn";
        /// <summary>
        /// 报价合约结构
        /// </summary>
        public static string DataPacket_body_contract = "ct";
        /// <summary>
        /// 交易合约分页
        /// </summary>
        public static string DataPacket_body_page = "pg";
        /// <summary>
        /// 公告通知
        /// </summary>
        public static string DataPacket_body_bulletinInfo = "ns";
        /// <summary>
        /// 市场的交易状态
        /// </summary>
        public static string DataPacket_body_monitor = "mr";

        /// <summary>
        /// Holds "no", one letter away from DataPacket_body_bulletinInfo ("ns"); nothing but the
        /// field name separates the two body keys, so picking the wrong field still compiles and
        /// simply addresses a different block.
        /// </summary>
        public static string DataPacket_body_noticeinfo = "no";

        /// <summary>
        /// The bare "id" is reused by Contract_id, TickChart_symbolid, WaitInOutStorage_res_id,
        /// Schedule_total_res_id and Schedule_detail_res_id, so it can only be told apart by the
        /// object it sits in, never by its text.
        /// </summary>
        public static string DataPacket_body_id = "id";

        /// <summary>
        /// The View_ keys have no DataPacket_ prefix yet match the monitor request keys further
        /// down: View_page and View_pagecount hold "page" and "pecount", the same literals as every
        /// DataPacket_req_..._page and _pecount field, so paging can be written with either set.
        /// Their literals do not follow the field names letter for letter: View_pagecount is
        /// "pecount" and View_totalcount is "tlcount".
        /// </summary>
        public static string View_index = "index";
        public static string View_pagecount = "pecount";
        public static string View_page = "page";
        public static string View_totalcount = "tlcount";
        /// <summary>
        /// A body key although it is listed after the View_ keys; "hr" appears nowhere else in the
        /// class, unlike most literals here.
        /// </summary>
        public static string DataPacket_body_holdorder = "hr";

        #region 登录
        /* 登录信息 */

        /// <summary>
        /// 登录的账号
        /// </summary>
        public static string LoginInfo_req_account = "an";
        /// <summary>
        /// 会员密码
        /// </summary>
        public static string LoginInfo_req_password = "cd";
        /// <summary>
        /// 账号类型：1.交易员 2.会员 3.运营
        /// </summary>
        public static string LoginInfo_req_accounttype = "tt";

        /// <summary>
        /// With the account, password and type keys above, these make up the LoginInfo_req_ set;
        /// each literal is two letters and unique within the set, so a new login request field
        /// needs a literal not already used in it.
        /// </summary>
        public static string LoginInfo_req_verifycodeid = "vi";
        public static string LoginInfo_req_verifycode = "vc";
        public static string LoginInfo_req_logintime = "lt";
        public static string LoginInfo_req_sourcetype = "ls";
        public static string LoginInfo_req_version = "vn";

        /// <summary>
        /// Same literal "si" as DataPacket_head_sessionid, so a session id carries one name whether
        /// it is read from a login reply body or placed in a packet header; changing only one of
        /// the two fields breaks that match.
        /// </summary>
        public static string LoginInfo_sessionid = "si";
        public static string LoginInfo_uid = "ud";
        /// <summary>
        /// Shares "ct" with DataPacket_body_contract; the two stay apart only because they are used
        /// in different parts of a packet, and placed in one object they would name the same key.
        /// </summary>
        public static string LoginInfo_clientticket = "ct";
        public static string LoginInfo_serverticket = "st";
        /// <summary>
        /// LoginInfo_fid holds the same "fid" as MarketStatus_req_fid, and LoginInfo_did the same
        /// "did" as Contract_req_did, HoldOrder_req_did and the Schedule and WaitInOutStorage
        /// request keys, so a value read under one of these names can be sent under the other
        /// without renaming as long as the literals stay equal.
        /// </summary>
        public static string LoginInfo_fid = "fid";
        public static string LoginInfo_did = "did";
        /// <summary>
        /// Same "name" as Contract_symbolname and Contract_view_name, while several other groups
        /// use "cname" or "ctname" for their name field.
        /// </summary>
        public static string LoginInfo_name = "name";
        /// <summary>
        /// These reply keys have no _req_ marker; LoginInfo_UpdateFlag and LoginInfo_UpdateUrl use
        /// longer literals ("uflag", "uurl") while LoginInfo_EncryptionType keeps a two-letter one
        /// ("em").
        /// </summary>
        public static string LoginInfo_UpdateFlag = "uflag";
        public static string LoginInfo_UpdateUrl = "uurl";
        public static string LoginInfo_EncryptionType = "em";
        #endregion

        #region 修改密码
        /// <summary>
        /// The password-change keys have no request or reply split, and "pwdty", "opwd" and "npwd"
        /// occur nowhere else in the class, so they cannot clash with the login keys, where the
        /// password sits under "cd".
        /// </summary>
        public static string ModifyPassWord_type = "pwdty";
        public static string ModifyPassWord_old_pw = "opwd";
        public static string ModifyPassWord_new_pw = "npwd";
        
        #endregion

        #region 合约设置
        /// <summary>
        /// The only contract key marked _req_; it holds the same "did" as LoginInfo_did. The rest
        /// of the group is one flat list mixing settings, order permission flags, quote values and
        /// view pairs, none of them marked as request or reply.
        /// </summary>
        public static string Contract_req_did = "did";
        public static string Contract_trademode = "trademode";
        public static string Contract_id = "id";
        public static string Contract_symbol = "symbol";
        /// <summary>
        /// Contract_symbolname and Contract_view_name both hold "name", so inside one contract
        /// object they address the same key and reading either field returns one value.
        /// </summary>
        public static string Contract_symbolname = "name";
        public static string Contract_scale = "scale";
        public static string Contract_rnfactor = "rnfactor";
        public static string Contract_qtunit = "qtunit";
        public static string Contract_agreeunit = "aeunit";
        public static string Contract_stepunit = "spunit";
        /// <summary>
        /// Contract_tradestatus is "testatus", distinct from the market-wide "mtstatus" used by
        /// MarketStatus_status and Heart_mtstatus, so a contract status and a market status never
        /// share a key.
        /// </summary>
        public static string Contract_tradestatus = "testatus";
        public static string Contract_showorder = "sworder";
        public static string Contract_filenumber = "fenumber";
        public static string Contract_quotepointtype = "qepttype";
        /// <summary>
        /// The point keys are separate literals per kind ("sellpoint", "buypoint", "slpoint",
        /// "sppoint", "ltpoint", "mtpoint"); none equals the quote keys "buy" and "sell" further
        /// down.
        /// </summary>
        public static string Contract_sellpoint = "sellpoint";
        public static string Contract_buypoint = "buypoint";
        public static string Contract_slpoint = "slpoint";
        public static string Contract_sppoint = "sppoint";
        public static string Contract_limitpoint = "ltpoint";
        public static string Contract_markettradepoint = "mtpoint";
        /// <summary>
        /// Buy and sell maxima each have their own key besides the overall "maxqty" and the net
        /// "netmaxqty", so five keys cover the quantity limits.
        /// </summary>
        public static string Contract_minqty = "minqty";
        public static string Contract_maxqty = "maxqty";
        public static string Contract_buymaxqty = "buymaxqty";
        public static string Contract_sellmaxqty = "sellmaxqty";
        public static string Contract_netmaxqty = "netmaxqty";
        public static string Contract_margin_type = "mntype";
        public static string Contract_margin_userd = "udmargin";
        public static string Contract_margin_freezed = "femargin";
        /// <summary>
        /// Hold margin tiers are numbered pairs: tier N is stored under hdmarginN with its day
        /// count under hdmndaysN, N from 1 to 3. For tier 2 the keys are "hdmargin2" and
        /// "hdmndays2"; the digit is part of the literal, so a fourth tier would need two new
        /// fields.
        /// </summary>
        public static string Contract_margin_hold_1 = "hdmargin1";
        public static string Contract_margin_hold_days_1 = "hdmndays1";
        public static string Contract_margin_hold_2 = "hdmargin2";
        public static string Contract_margin_hold_days_2 = "hdmndays2";
        public static string Contract_margin_hold_3 = "hdmargin3";
        public static string Contract_margin_hold_days_3 = "hdmndays3";
        public static string Contract_charge_type = "cetype";
        public static string Contract_charge_open = "oncharge";
        public static string Contract_charge_close = "cecharge";
        public static string Contract_deferred_type = "ddtype";
        /// <summary>
        /// The deferred group has a single step-day key, "sp1days", next to one rate key per side,
        /// "bdeferred" and "sdeferred".
        /// </summary>
        public static string Contract_deferred_step1_days = "sp1days";
        public static string Contract_deferred_buy = "bdeferred";
        public static string Contract_deferred_sell = "sdeferred";
        public static string Contract_rights_show = "isshow";
        /// <summary>
        /// Six permission keys, open and close each times buy, sell and cancel; each literal is the
        /// prefix "oo" or "co" followed by the side, and the cancel literals end in "cancle"
        /// exactly as written here.
        /// </summary>
        public static string Contract_open_order_buy = "oobuy";
        public static string Contract_open_order_sell = "oosell";
        public static string Contract_open_order_cancle = "oocancle";
        public static string Contract_close_order_buy = "cobuy";
        public static string Contract_close_order_sell = "cosell";
        public static string Contract_close_order_cancle = "cocancle";
        /// <summary>
        /// Quote keys use bare words ("buy", "sell", "last", "high", "low", "open"), so "buy" and
        /// "sell" differ from the point keys "buypoint" and "sellpoint" only by the suffix.
        /// </summary>
        public static string Contract_quote_buyprice = "buy";
        public static string Contract_quote_sellprice = "sell";
        public static string Contract_quote_lastprice = "last";
        public static string Contract_quote_highprice = "high";
        public static string Contract_quote_lowprice = "low";
        /// <summary>
        /// The "time" literal is shared with NoticeMsg_time, OnLineAccount_time,
        /// WaitInOutStorage_res_time and Schedule_detail_res_time; only the enclosing object tells
        /// a quote time from the others.
        /// </summary>
        public static string Contract_quote_time = "time";
        public static string Contract_quote_open = "open";
        public static string Contract_quote_holdvolume = "hv";
        public static string Contract_quote_curvolume = "cv";
        /// <summary>
        /// Volume keys run from two letters ("hv", "cv") down to the single "v"; "tr" is the
        /// turnover key.
        /// </summary>
        public static string Contract_quote_volume = "v";
        public static string Contract_quote_turnover = "tr";
        /// <summary>
        /// The previous-day keys are the only quote keys spelled out as full words.
        /// </summary>
        public static string Contract_quote_yesterdayclose = "yesterdayclose";
        public static string Contract_quote_yesterdayreckon = "yesterdayreckon";
        public static string Contract_quote_changepercent = "cepercent";
        public static string Contract_quote_changevalue = "cevalue";
        public static string Contract_quote_amplitude = "amplitude";
        public static string Contract_quote_flag = "flag";
        public static string Contract_fluctuat = "fluctuat";
        /// <summary>
        /// View keys come in three name and value pairs, unsuffixed and then with suffix 1 and 2,
        /// so pair 2 is "name2" with "value2".
        /// </summary>
        public static string Contract_view_name = "name";
        public static string Contract_view_value = "value";
        public static string Contract_view_name_1 = "name1";
        public static string Contract_view_value_1 = "value1";
        public static string Contract_view_name_2 = "name2";
        public static string Contract_view_value_2 = "value2";
        public static string Contract_showhide_flag = "shflag";
        #endregion

        #region 市场状态
        /// <summary>
        /// Same "fid" as LoginInfo_fid.
        /// </summary>
        public static string MarketStatus_req_fid = "fid";
        /// <summary>
        /// MarketStatus_tradedate and MarketStatus_status hold the same literals as Heart_tedate
        /// and Heart_mtstatus, so the trade date and market status are found under the same names
        /// in both groups.
        /// </summary>
        public static string MarketStatus_tradedate = "tedate";
        public static string MarketStatus_status = "mtstatus";
        #endregion

        #region 心跳
        /// <summary>
        /// 交易系统的时间
        /// </summary>
        public static string Heart_tradetime = "tetime";
        /// <summary>
        /// 交易日期
        /// </summary>
        public static string Heart_tedate = "tedate";
        /// <summary>
        /// 交易市场的状态
        /// </summary>
        public static string Heart_mtstatus = "mtstatus";
        #endregion

        #region 公告
        /// <summary>
        /// 公告消息的标题
        /// </summary>
        public static string NoticeMsg_title = "title";
        /// <summary>
        /// 公告消息的描述
        /// </summary>
        public static string NoticeMsg_descript = "descript";
        /// <summary>
        /// 公告消息时间
        /// </summary>
        public static string NoticeMsg_time = "time";
        #endregion

        #region
        /// <summary>
        /// 所有会员持仓
        /// </summary>
        public static string MemberHoldOrderTotal_req_membernum = "num";
        /// <summary>
        /// 所有会员持仓
        /// </summary>
        public static string MemberHoldOrderTotal_req_contractid = "cid";

        /// <summary>
        /// 所有会员持仓
        /// </summary>
        public static string MemberHoldOrderTotal_membernum = "num";
        /// <summary>
        /// 所有会员持仓
        /// </summary>
        public static string MemberHoldOrderTotal_contractid = "cid";
        /// <summary>
        /// 品种名
        /// </summary>
        public static string MemberHoldOrderTotal_contractname = "cname";
        /// <summary>
        /// 客户买量
        /// </summary>
        public static string MemberHoldOrderTotal_customer_buyqty = "cbuyqty";
        /// <summary>
        /// 客户卖量
        /// </summary>
        public static string MemberHoldOrderTotal_customer_sellqty = "csellqty";
        /// <summary>
        /// 客户买持盈亏
        /// </summary>
        public static string MemberHoldOrderTotal_customer_buypl = "cbuypl";
        /// <summary>
        /// 客户卖持盈亏
        /// </summary>
        public static string MemberHoldOrderTotal_customer_sellpl = "csellpl";
        /// <summary>
        /// 客户净持仓盈亏
        /// </summary>
        public static string MemberHoldOrderTotal_customer_netpl = "cnetpl";
        /// <summary>
        /// 客户净量
        /// </summary>
        public static string MemberHoldOrderTotal_customer_netqty = "cnetqty";
        /// <summary>
        /// 分公司持仓净量
        /// </summary>
        public static string MemberHoldOrderTotal_smember_netqty = "smnetqty";
        /// <summary>
        /// 分公司买持仓量
        /// </summary>
        public static string MemberHoldOrderTotal_smember_buyqty = "smbuyqty";
        /// <summary>
        /// 分公司卖持仓量
        /// </summary>
        public static string MemberHoldOrderTotal_smember_sellqty = "smsellqty";
        /// <summary>
        /// 分公司买持盈亏
        /// </summary>
        public static string MemberHoldOrderTotal_smember_buypl = "smbuypl";
        /// <summary>
        /// 分公司卖持盈亏
        /// </summary>
        public static string MemberHoldOrderTotal_smember_sellpl = "smsellpl";
        /// <summary>
        /// 分公司净持仓盈亏
        /// </summary>
        public static string MemberHoldOrderTotal_smember_netpl = "smnetpl";
        /// <summary>
        /// 本级持仓净持仓量
        /// </summary>
        public static string MemberHoldOrderTotal_member_netqty = "mnetqty";
        /// <summary>
        /// 本级持仓盈亏
        /// </summary>
        public static string MemberHoldOrderTotal_member_netpl = "mnetpl";
        #endregion

        #region 会员资金
        /// <summary>
        /// 所有会员资金
        /// </summary>
        public static string MemberFunds_req_membernumber = "num";
        /// <summary>
        /// The four filter and sort request keys match DealerFunds_req_riskflag, _riskvalue,
        /// _sfield and _sdirection exactly, so member and dealer fund requests filter by risk and
        /// sort with one set of names.
        /// </summary>
        public static string MemberFunds_req_riskflag = "rflag";
        public static string MemberFunds_req_riskvalue = "rvalue";
        public static string MemberFunds_req_sfield = "sfield";
        public static string MemberFunds_req_sdirection = "sdirection";

        /// <summary>
        /// The request and reply sides both use "num", as do the member hold, member order and
        /// dealer fund groups; MemberFunds_frights also shares "pvbe" with DealerFunds_prebalance,
        /// so a member row and a dealer row give that value under the same key.
        /// </summary>
        public static string MemberFunds_number = "num";
        /// <summary>
        /// 当前权益
        /// </summary>
        public static string MemberFunds_frights = "pvbe";
        /// <summary>
        /// 开仓占用保证金
        /// </summary>
        public static string MemberFunds_fmg = "fmg";
        /// <summary>
        /// 挂单占用保证金
        /// </summary>
        public static string MemberFunds_umg = "umg";
        /// <summary>
        /// 手续费
        /// </summary>
        public static string MemberFunds_charge = "charge";
        /// <summary>
        /// 印花税
        /// </summary>
        public static string MemberFunds_sptax = "sptax";
        /// <summary>
        /// 持仓交割费
        /// </summary>
        public static string MemberFunds_interest = "interest";
        /// <summary>
        /// 客户平仓盈亏
        /// </summary>
        public static string MemberFunds_customerclosepl = "ccpl";
        /// <summary>
        /// 服务公司平仓盈亏
        /// </summary>
        public static string MemberFunds_smemberclosepl = "smcpl";
        /// <summary>
        /// 会员总平仓盈亏
        /// </summary>
        public static string MemberFunds_memberclosepl = "mcpl";
        /// <summary>
        /// 客户持仓盈亏
        /// </summary>
        public static string MemberFunds_customerfloatpl = "cfpl";
        /// <summary>
        /// 服务公司持仓盈亏
        /// </summary>
        public static string MemberFunds_smemberfloatpl = "smfpl";
        /// <summary>
        /// 会员总持仓盈亏
        /// </summary>
        public static string MemberFunds_memberfloatpl = "mfpl";
        /// <summary>
        /// 会员总盈亏
        /// </summary>
        public static string MemberFunds_memberpltotal = "mpltotal";
        /// <summary>
        /// 入金
        /// </summary>
        public static string MemberFunds_amountin = "atin";
        /// <summary>
        /// 出金
        /// </summary>
        public static string MemberFunds_amountout = "atout";
        /// <summary>
        /// 资金余额
        /// </summary>
        public static string MemberFunds_balance = "balance";
        /// <summary>
        /// 风险率
        /// </summary>
        public static string MemberFunds_risk = "risk";
        #endregion

        #region 交易员账户资金
        

        /// <summary>
        /// 交易员账户资金
        /// </summary>
        public static string DealerFunds_req_membernumber = "num";
        /// <summary>
        /// "an" is the same literal as LoginInfo_req_account, DealerFunds_account and both
        /// OnLineAccount account keys, so an account keeps one key name across login, dealer fund
        /// and online account packets.
        /// </summary>
        public static string DealerFunds_req_account = "an";
        public static string DealerFunds_req_riskflag = "rflag";
        public static string DealerFunds_req_riskvalue = "rvalue";
        public static string DealerFunds_req_sfield = "sfield";
        public static string DealerFunds_req_sdirection = "sdirection";
        /// <summary>
        /// Dealer requests use "ctid" for the contract, while the member hold and member order
        /// groups use "cid"; a contract filter moved from one group to the other has to switch
        /// literal as well as field.
        /// </summary>
        public static string DealerFunds_req_contractid = "ctid";
        public static string DealerFunds_req_qty = "orqty";
        /// <summary>
        /// Holds the generic "type", the same as Schedule_req_type; only the packet it is sent in
        /// distinguishes the two.
        /// </summary>
        public static string DealerFunds_req_fourceclose_type = "type";
        /// <summary>
        /// Has no _req_ marker but sits with the request keys; its "orprice" equals
        /// DataPacket_rsp_limitordermonitor_orprice.
        /// </summary>
        public static string DealerFunds_orderprice = "orprice";



        /// <summary>
        /// 客户编号
        /// </summary>
        public static string DealerFunds_number = "num";
        /// <summary>
        /// 客户账号
        /// </summary>
        public static string DealerFunds_account = "an";
        /// <summary>
        /// 客户姓名
        /// </summary>
        public static string DealerFunds_name = "cname";
        /// <summary>
        /// 当前权益
        /// </summary>
        public static string DealerFunds_prebalance = "pvbe";
        /// <summary>
        /// 开仓占用保证金
        /// </summary>
        public static string DealerFunds_fmg = "fmg";
        /// <summary>
        /// 挂单占用保证金
        /// </summary>
        public static string DealerFunds_umg = "umg";
        /// <summary>
        /// 过夜占用保证金
        /// </summary>
        public static string DealerFunds_fzmg = "fzmg";
        /// <summary>
        /// 手续费
        /// </summary>
        public static string DealerFunds_charge = "charge";
        /// <summary>
        /// 冻结手续费
        /// </summary>
        public static string DealerFunds_freezecharge = "fzce";
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public static string DealerFunds_closepl = "pl";
        /// <summary>
        /// 持仓盈亏
        /// </summary>
        public static string DealerFunds_floatpl = "fpl";
        /// <summary>
        /// 总盈亏
        /// </summary>
        public static string DealerFunds_pltotal = "pltotal";
        /// <summary>
        /// 延期费
        /// </summary>
        public static string DealerFunds_deferred = "deferred";
        /// <summary>
        /// 入金
        /// </summary>
        public static string DealerFunds_amountin = "atin";
        /// <summary>
        /// 出金
        /// </summary>
        public static string DealerFunds_amountout = "atout";
        /// <summary>
        /// 资金余额
        /// </summary>
        public static string DealerFunds_balance = "balance";
        /// <summary>
        /// 实时权益
        /// </summary>
        public static string DealerFunds_actualbalance = "albe";
        /// <summary>
        /// 第一个风控比例
        /// </summary>
        public static string DealerFunds_risk_step1 = "rksp1";
        /// <summary>
        /// 第二个风控比例
        /// </summary>
        public static string DealerFunds_risk_step2 = "rksp2";
        /// <summary>
        /// 风险率
        /// </summary>
        public static string DealerFunds_risk = "risk";
        /// <summary>
        /// 信用
        /// </summary>
        public static string DealerFunds_credit = "credit";
        /// <summary>
        /// 是否锁定交易 1是 2不是
        /// </summary>
        public static string DealerFunds_atlock = "atlock";

        #endregion

        #region
        /// <summary>
        /// 所有会员持仓
        /// </summary>
        public static string MemberOrderTotal_req_membernum = "num";
        /// <summary>
        /// 所有会员持仓
        /// </summary>
        public static string MemberOrderTotal_req_contractid = "cid";
        /// <summary>
        /// 会员委托总计
        /// </summary>
        public static string MemberOrderTotal_req_ocflag = "ocflag";
        /// <summary>
        /// 所有会员持仓
        /// </summary>
        public static string MemberOrderTotal_membernum = "num";
        /// <summary>
        /// 所有会员持仓
        /// </summary>
        public static string MemberOrderTotal_contractid = "cid";
        /// <summary>
        /// 品种名
        /// </summary>
        public static string MemberOrderTotal_contractname = "cname";
        /// <summary>
        /// 委托类型：1开仓2平仓
        /// </summary>
        public static string MemberOrderTotal_ocflag = "ocflag";
        /// <summary>
        /// 客户买量
        /// </summary>
        public static string MemberOrderTotal_customer_buyqty = "cbuyqty";
        /// <summary>
        /// 客户卖量
        /// </summary>
        public static string MemberOrderTotal_customer_sellqty = "csellqty";
        /// <summary>
        /// 客户总量
        /// </summary>
        public static string MemberOrderTotal_customer_totalqty = "ctotalqty";
        /// <summary>
        /// 客户买额
        /// </summary>
        public static string MemberOrderTotal_customer_buymoney = "cbuymoney";
        /// <summary>
        /// 客户卖额
        /// </summary>
        public static string MemberOrderTotal_customer_sellmoney = "csellmoney";
        /// <summary>
        /// 客户总额
        /// </summary>
        public static string MemberOrderTotal_customer_totalmoney = "ctotalmoney";
        /// <summary>
        /// 分公司买量
        /// </summary>
        public static string MemberOrderTotal_smember_buyqty = "smbuyqty";
        /// <summary>
        /// 分公司卖量
        /// </summary>
        public static string MemberOrderTotal_smember_sellqty = "smsellqty";
        /// <summary>
        /// 分公司总量
        /// </summary>
        public static string MemberOrderTotal_smember_totalqty = "smtotalqty";
        /// <summary>
        /// 分公司买额
        /// </summary>
        public static string MemberOrderTotal_smember_buymoney = "smbuymoney";
        /// <summary>
        /// 分公司卖额
        /// </summary>
        public static string MemberOrderTotal_smember_sellmoney = "smsellmoney";
        /// <summary>
        /// 分公司总额
        /// </summary>
        public static string MemberOrderTotal_smember_totalmoney = "smtotalmoney";
        #endregion

        #region  监视资金账户
        /// <summary>
        /// Request and reply use identical literals here ("an", "antype", "setype"), but these
        /// differ from the login request, where the account type is "tt" and the source type "ls";
        /// a type value taken from a login request has to be written under the new key in this one.
        /// </summary>
        public static string OnLineAccount_req_account = "an";
        public static string OnLineAccount_req_accounttype = "antype";
        public static string OnLineAccount_req_sourcetype = "setype";

        /// <summary>
        /// 登录账号
        /// </summary>
        public static string OnLineAccount_account = "an";
        /// <summary>
        /// 账号名称
        /// </summary>
        public static string OnLineAccount_name = "cname";
        /// <summary>
        /// 帐户类型
        /// </summary>
        public static string OnLineAccount_accounttype = "antype";
        /// <summary>
        /// 来源类型
        /// </summary>
        public static string OnLineAccount_sourcetype = "setype";
        /// <summary>
        /// IP地址
        /// </summary>
        public static string OnLineAccount_ip = "ip";
        /// <summary>
        /// 上线时间
        /// </summary>
        public static string OnLineAccount_time = "time";
        #endregion

        #region//持仓订单
        /// <summary>
        /// 请求历史持仓起始日期
        /// </summary>
        public static string HoldOrder_req_begintime_his = "bndate";
        /// <summary>
        /// 请求历史持仓结束日期
        /// </summary>
        public static string HoldOrder_req_endtime_his = "eddate";
        /// <summary>
        /// 请求编号
        /// </summary>
        public static string HoldOrder_req_did = "did";
        /// <summary>
        /// 持仓编号
        /// </summary>
        public static string HoldOrder_holdordernumber = "hdno";
        /// <summary>
        /// 持仓编号
        /// </summary>
        public static string HoldOrder_did = "did";
        /// <summary>
        /// 品种编号
        /// </summary>
        public static string HoldOrder_contractid = "ctid";
        /// <summary>
        /// 品种名称
        /// </summary>
        public static string HoldOrder_contractname = "ctname";
        /// <summary>
        /// 对象
        /// </summary>
        public static string HoldOrder_othername = "ctorname";
        /// <summary>
        /// 买卖标记 1买 2卖
        /// </summary>
        public static string HoldOrder_bsflag = "bsflag";
        /// <summary>
        /// 买卖标记
        /// </summary>
        public static string HoldOrder_view_bsflag = "viewbsbsflag";
        /// <summary>
        /// 持仓量
        /// </summary>
        public static string HoldOrder_qty = "qty";
        /// <summary>
        /// 冻结量
        /// </summary>
        public static string HoldOrder_fzqty = "fzqty";
        /// <summary>
        /// 开仓价格
        /// </summary>
        public static string HoldOrder_openprice = "opprice";
        /// <summary>
        /// 过夜价格
        /// </summary>
        public static string HoldOrder_holdprice = "hdprice";
        /// <summary>
        /// 开仓时间
        /// </summary>
        public static string HoldOrder_opentime = "ontime";
        /// <summary>
        /// 平仓价格
        /// </summary>
        public static string HoldOrder_closeprice = "ceprice";
        /// <summary>
        /// 持仓盈亏
        /// </summary>
        public static string HoldOrder_floatpl = "ftpl";
        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public static string HoldOrder_reckonpl = "rnpl";
        /// <summary>
        /// 平仓盈亏价格
        /// </summary>
        public static string HoldOrder_reckonprice = "rnprice";
        /// <summary>
        /// 持仓日期
        /// </summary>
        public static string HoldOrder_tradedate = "tedate";
        /// <summary>
        /// 已持仓天数
        /// </summary>
        public static string HoldOrder_holddays = "hddays";
        /// <summary>
        /// 持仓剩余天数
        /// </summary>
        public static string HoldOrder_remaindays = "rndays";
        /// <summary>
        /// 订单来自
        /// </summary>
        public static string HoldOrder_orderoperator = "oracc";
        #endregion

        #region//TickChart
        /// <summary>
        /// 合约ID
        /// </summary>
        public static string TickChart_symbolid = "id";
        /// <summary>
        /// 请求的数量
        /// </summary>
        public static string TickChart_count = "c";
        #endregion

        #region//董事报文

        /// <summary>
        /// "lpq" is used by no other field.
        /// </summary>
        public static string DataPacket_body_lpq = "lpq";

        /// <summary>
        /// The detail, total and limit-order monitor requests share literals: all three send
        /// drcode, drname, drctid, ctid, bsflag, page and pecount, and the limit-order request adds
        /// ocflag. The contract total request keeps only ctid, bsflag, page and pecount.
        /// </summary>
        public static string DataPacket_req_holdorderdetailmonitor_drcode = "drcode";
        public static string DataPacket_req_holdorderdetailmonitor_drname = "drname";
        public static string DataPacket_req_holdorderdetailmonitor_drctid = "drctid";
        public static string DataPacket_req_holdorderdetailmonitor_ctid = "ctid";
        public static string DataPacket_req_holdorderdetailmonitor_bsflag = "bsflag";
        /// <summary>
        /// These equal View_page and View_pagecount.
        /// </summary>
        public static string DataPacket_req_holdorderdetailmonitor_page = "page";
        public static string DataPacket_req_holdorderdetailmonitor_pecount = "pecount";

        /// <summary>
        /// Every monitor group repeats "pg" and "mr", the literals of DataPacket_body_page and
        /// DataPacket_body_monitor, so all four monitor replies use one pair of body keys.
        /// </summary>
        public static string DataPacket_body_holdorderdetailmonitor_pg = "pg";
        public static string DataPacket_body_holdorderdetailmonitor_mr = "mr";


        /// <summary>
        /// Detail rows carry a holding number under "hdno", the same literal as
        /// HoldOrder_holdordernumber, and reuse the HoldOrder keys "opprice", "hdprice", "hddays",
        /// "rndays" and "oracc", so a detail row and a HoldOrder row share those names.
        /// </summary>
        public static string DataPacket_rsp_holdorderdetailmonitor_did = "did";
        public static string DataPacket_rsp_holdorderdetailmonitor_drcode = "drcode";
        public static string DataPacket_rsp_holdorderdetailmonitor_drname = "drname";
        public static string DataPacket_rsp_holdorderdetailmonitor_drctid = "drctid";
        public static string DataPacket_rsp_holdorderdetailmonitor_drctname = "drctname";
        public static string DataPacket_rsp_holdorderdetailmonitor_hdno = "hdno";
        public static string DataPacket_rsp_holdorderdetailmonitor_ctid = "ctid";
        public static string DataPacket_rsp_holdorderdetailmonitor_ctname = "ctname";
        public static string DataPacket_rsp_holdorderdetailmonitor_bsflag = "bsflag";
        public static string DataPacket_rsp_holdorderdetailmonitor_bsflagname = "bsflagname";
        public static string DataPacket_rsp_holdorderdetailmonitor_qty = "qty";
        public static string DataPacket_rsp_holdorderdetailmonitor_fzqty = "fzqty";
        public static string DataPacket_rsp_holdorderdetailmonitor_csqty = "csqty";
        public static string DataPacket_rsp_holdorderdetailmonitor_opprice = "opprice";
        public static string DataPacket_rsp_holdorderdetailmonitor_hdprice = "hdprice";
        public static string DataPacket_rsp_holdorderdetailmonitor_nwprice = "nwprice";
        /// <summary>
        /// The monitor replies use "fpl", as DealerFunds_floatpl does, while HoldOrder_floatpl is
        /// "ftpl" and WaitInOutStorage_res_floatpl is "floatpl"; three literals exist for fields of
        /// that name depending on the group.
        /// </summary>
        public static string DataPacket_rsp_holdorderdetailmonitor_fpl = "fpl";
        public static string DataPacket_rsp_holdorderdetailmonitor_ontime = "ontime";
        public static string DataPacket_rsp_holdorderdetailmonitor_hddays = "hddays";
        public static string DataPacket_rsp_holdorderdetailmonitor_rndays = "rndays";
        /// <summary>
        /// "hdrndays" appears only here, next to the separate "hddays" and "rndays".
        /// </summary>
        public static string DataPacket_rsp_holdorderdetailmonitor_hdrndays = "hdrndays";
        public static string DataPacket_rsp_holdorderdetailmonitor_oracc = "oracc";

        public static string DataPacket_req_holdordertotalmonitor_drcode = "drcode";
        public static string DataPacket_req_holdordertotalmonitor_drname = "drname";
        public static string DataPacket_req_holdordertotalmonitor_drctid = "drctid";
        public static string DataPacket_req_holdordertotalmonitor_ctid = "ctid";
        public static string DataPacket_req_holdordertotalmonitor_bsflag = "bsflag";
        public static string DataPacket_req_holdordertotalmonitor_page = "page";
        public static string DataPacket_req_holdordertotalmonitor_pecount = "pecount";
     

        public static string DataPacket_body_holdordertotalmonitor_pg = "pg";
        public static string DataPacket_body_holdordertotalmonitor_mr = "mr";


        public static string DataPacket_rsp_holdordertotalmonitor_did = "did";
        public static string DataPacket_rsp_holdordertotalmonitor_drcode = "drcode";
        public static string DataPacket_rsp_holdordertotalmonitor_drname = "drname";
        public static string DataPacket_rsp_holdordertotalmonitor_drctid = "drctid";
        public static string DataPacket_rsp_holdordertotalmonitor_drctname = "drctname";
        public static string DataPacket_rsp_holdordertotalmonitor_ctid = "ctid";
        public static string DataPacket_rsp_holdordertotalmonitor_ctname = "ctname";
        public static string DataPacket_rsp_holdordertotalmonitor_bsflag = "bsflag";
        public static string DataPacket_rsp_holdordertotalmonitor_bsflagname = "bsflagname";
        public static string DataPacket_rsp_holdordertotalmonitor_qty = "qty";
        public static string DataPacket_rsp_holdordertotalmonitor_fzqty = "fzqty";
        public static string DataPacket_rsp_holdordertotalmonitor_csqty = "csqty";
        /// <summary>
        /// Total rows replace the detail row's "opprice" and "hdprice" with "opavgprice" and
        /// "hdavgprice", and carry no "hdno", "ontime" or day keys.
        /// </summary>
        public static string DataPacket_rsp_holdordertotalmonitor_opavgprice = "opavgprice";
        public static string DataPacket_rsp_holdordertotalmonitor_hdavgprice = "hdavgprice";
        public static string DataPacket_rsp_holdordertotalmonitor_nwprice = "nwprice";
        public static string DataPacket_rsp_holdordertotalmonitor_fpl = "fpl";


        public static string DataPacket_req_contractholdordertotalmonitor_ctid = "ctid";
        public static string DataPacket_req_contractholdordertotalmonitor_bsflag = "bsflag";
        public static string DataPacket_req_contractholdordertotalmonitor_page = "page";
        public static string DataPacket_req_contractholdordertotalmonitor_pecount = "pecount";


        public static string DataPacket_body_contractholdordertotalmonitor_pg = "pg";
        public static string DataPacket_body_contractholdordertotalmonitor_mr = "mr";


        /// <summary>
        /// Contract total rows have neither did nor the drcode and drctid fields, only contract,
        /// side, quantity and price keys.
        /// </summary>
        public static string DataPacket_rsp_contractholdordertotalmonitor_ctid = "ctid";
        public static string DataPacket_rsp_contractholdordertotalmonitor_ctname = "ctname";
        public static string DataPacket_rsp_contractholdordertotalmonitor_bsflag = "bsflag";
        public static string DataPacket_rsp_contractholdordertotalmonitor_bsflagname = "bsflagname";
        public static string DataPacket_rsp_contractholdordertotalmonitor_qty = "qty";
        public static string DataPacket_rsp_contractholdordertotalmonitor_fzqty = "fzqty";
        public static string DataPacket_rsp_contractholdordertotalmonitor_csqty = "csqty";
        public static string DataPacket_rsp_contractholdordertotalmonitor_nwprice = "nwprice";


        public static string DataPacket_req_limitordermonitor_drcode = "drcode";
        public static string DataPacket_req_limitordermonitor_drname = "drname";
        public static string DataPacket_req_limitordermonitor_drctid = "drctid";
        public static string DataPacket_req_limitordermonitor_ctid = "ctid";
        /// <summary>
        /// Same "ocflag" literal as MemberOrderTotal_req_ocflag and MemberOrderTotal_ocflag.
        /// </summary>
        public static string DataPacket_req_limitordermonitor_ocflag = "ocflag";
        public static string DataPacket_req_limitordermonitor_bsflag = "bsflag";
        public static string DataPacket_req_limitordermonitor_page = "page";
        public static string DataPacket_req_limitordermonitor_pecount = "pecount";

        public static string DataPacket_body_limitordermonitor_pg = "pg";
        public static string DataPacket_body_limitordermonitor_mr = "mr";


        /// <summary>
        /// Each code field here has a text partner with a "name" suffix: ocflag and ocflagname,
        /// bsflag and bsflagname, ortype and ortypename, orstatus and orstatusname.
        /// </summary>
        public static string DataPacket_rsp_limitordermonitor_did = "did";
        public static string DataPacket_rsp_limitordermonitor_drcode = "drcode";
        public static string DataPacket_rsp_limitordermonitor_drname = "drname";
        public static string DataPacket_rsp_limitordermonitor_drctid = "drctid";
        public static string DataPacket_rsp_limitordermonitor_drctname = "drctname";
        public static string DataPacket_rsp_limitordermonitor_orno = "orno";
        public static string DataPacket_rsp_limitordermonitor_ctid = "ctid";
        public static string DataPacket_rsp_limitordermonitor_ctname = "ctname";
        public static string DataPacket_rsp_limitordermonitor_ctorname = "ctorname";
        public static string DataPacket_rsp_limitordermonitor_ocflag = "ocflag";
        public static string DataPacket_rsp_limitordermonitor_ocflagname = "ocflagname";
        public static string DataPacket_rsp_limitordermonitor_bsflag = "bsflag";
        public static string DataPacket_rsp_limitordermonitor_bsflagname = "bsflagname";
        public static string DataPacket_rsp_limitordermonitor_ortype = "ortype";
        public static string DataPacket_rsp_limitordermonitor_ortypename = "ortypename";
        public static string DataPacket_rsp_limitordermonitor_orstatus = "orstatus";
        public static string DataPacket_rsp_limitordermonitor_orstatusname = "orstatusname";
        public static string DataPacket_rsp_limitordermonitor_qty = "qty";
        /// <summary>
        /// teqty and teprice are separate keys next to the order's qty and orprice.
        /// </summary>
        public static string DataPacket_rsp_limitordermonitor_teqty = "teqty";
        public static string DataPacket_rsp_limitordermonitor_orprice = "orprice";
        public static string DataPacket_rsp_limitordermonitor_teprice = "teprice";
        public static string DataPacket_rsp_limitordermonitor_ortime = "ortime";
        public static string DataPacket_rsp_limitordermonitor_cltime = "cltime";
        public static string DataPacket_rsp_limitordermonitor_oracc = "oracc";

        #endregion

        #region 待出入金
        public static string WaitInOutStorage_req_did = "did";
        public static string WaitInOutStorage_req_rcid = "rcid";
        /// <summary>
        /// The date range keys are "stdate" and "eddate"; HoldOrder history requests share "eddate"
        /// but start with "bndate", so the start key differs between the two groups.
        /// </summary>
        public static string WaitInOutStorage_req_stdate = "stdate";
        public static string WaitInOutStorage_req_eddate = "eddate";
        public static string WaitInOutStorage_req_bsflag = "bsflag";
        public static string WaitInOutStorage_req_qty = "qty";
        /// <summary>
        /// The list body key "lst" is also the value of Schedule_total_res_body and
        /// Schedule_detail_res_body.
        /// </summary>
        public static string WaitInOutStorage_req_body = "lst";


        public static string WaitInOutStorage_res_did = "did";
        public static string WaitInOutStorage_res_rcid = "rcid";        
        public static string WaitInOutStorage_res_dcode = "dcode";
        public static string WaitInOutStorage_res_dname = "dname";
        public static string WaitInOutStorage_res_dcateid = "dcateid";
        public static string WaitInOutStorage_res_id = "id";
        public static string WaitInOutStorage_res_hdno = "hdno";
        public static string WaitInOutStorage_res_ctid = "ctid";
        public static string WaitInOutStorage_res_ctname = "ctname";
        public static string WaitInOutStorage_res_bsflag = "bsflag";
        public static string WaitInOutStorage_res_bsflagstr = "bsflagstr";
        public static string WaitInOutStorage_res_qty = "qty";
        /// <summary>
        /// Frozen quantity is "freezeqty" here but "fzqty" in HoldOrder and the monitor replies;
        /// "canqty" has no counterpart in any other group.
        /// </summary>
        public static string WaitInOutStorage_res_freezeqty = "freezeqty";
        public static string WaitInOutStorage_res_canqty = "canqty";
        public static string WaitInOutStorage_res_price = "price";
        public static string WaitInOutStorage_res_floatpl = "floatpl";
        public static string WaitInOutStorage_res_time = "time";






        #endregion

        #region 出入金计划
        /// <summary>
        /// The plan request sends ioid, qty, fee and type along with did; "ioid" is used nowhere
        /// else.
        /// </summary>
        public static string Schedule_req_did = "did";
        public static string Schedule_req_ioid = "ioid";
        public static string Schedule_req_qty = "qty";
        public static string Schedule_req_fee = "fee";
        public static string Schedule_req_type = "type";

        public static string Schedule_total_req_did = "did";
        public static string Schedule_total_req_ctid = "ctid";
        public static string Schedule_total_req_status = "status";
        public static string Schedule_total_req_days = "days";
        public static string Schedule_total_req_stdate = "stdate";
        /// <summary>
        /// The request spells the interval "daysinterval" while Schedule_total_res_intervaldays is
        /// "intervaldays"; the words are swapped, so one literal does not serve both directions.
        /// </summary>
        public static string Schedule_total_req_daysinterval = "daysinterval";

        public static string Schedule_total_res_body = "lst";

        public static string Schedule_total_res_id = "id";
        /// <summary>
        /// The summary row's "sdid" is the same literal as Schedule_detail_req_sdid and
        /// Schedule_detail_res_sdid.
        /// </summary>
        public static string Schedule_total_res_sdid = "sdid";
        public static string Schedule_total_res_ctid = "ctid";
        public static string Schedule_total_res_ctname = "ctname";
        public static string Schedule_total_res_qty = "qty";
        public static string Schedule_total_res_fee = "fee";
        public static string Schedule_total_res_intervaldays = "intervaldays";
        public static string Schedule_total_res_status = "status";
        /// <summary>
        /// status has the text partner "statusstr".
        /// </summary>
        public static string Schedule_total_res_statusstr = "statusstr";
        public static string Schedule_total_res_days = "days";
        /// <summary>
        /// Reply times are "sttime" and "edtime", while the request start key is "stdate".
        /// </summary>
        public static string Schedule_total_res_sttime = "sttime";
        public static string Schedule_total_res_edtime = "edtime";

        public static string Schedule_detail_req_did = "did";
        public static string Schedule_detail_req_sdid = "sdid";

        public static string Schedule_detail_res_body = "lst";

        public static string Schedule_detail_res_id = "id";
        public static string Schedule_detail_res_sdid = "sdid";
        public static string Schedule_detail_res_ctid = "ctid";
        public static string Schedule_detail_res_bsflag = "bsflag";
        /// <summary>
        /// Here and in WaitInOutStorage the text partner of bsflag is "bsflagstr", not "bsflagname"
        /// as in the monitor replies.
        /// </summary>
        public static string Schedule_detail_res_bsflagstr = "bsflagstr";
        public static string Schedule_detail_res_ctname = "ctname";
        public static string Schedule_detail_res_qty = "qty";
        public static string Schedule_detail_res_fee = "fee";
        public static string Schedule_detail_res_time = "time";

        #endregion

    }
}
