using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using GarriRel.library;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 全局信息
    /// </summary>
    static class GlobalInfo
    {
        public delegate void Del_MessageResponse(HSMessageStruct msg);

        #region 消息
        /// <summary>
        /// 消息标识：id|类型|序号
        /// </summary>
        public static string g_MsgFormat = "{0}|{1}|{2}";
        /// <summary>
        /// 订阅标识：id|类型
        /// </summary>
        public static string g_MsgFormat_Post = "{0}|{1}";

        private static int m_iMsgQuantity;
        /// <summary>
        /// 消息序号，每取一次加一
        /// </summary>
        public static int g_iMsgQuantity
        {
            get { return Interlocked.Increment(ref m_iMsgQuantity); }
        }
        #endregion

        #region 登录、合约与行情
        public static LoginInfo g_oLoginInfo = new LoginInfo();
        public static ContractArrayList g_oContractList = new ContractArrayList();
        public static QuoteArrayList g_oQuoteList = new QuoteArrayList();
        public static QuotePVArrayList g_oQuotePVList = new QuotePVArrayList();
        #endregion

        #region 字典(键-1为"全部")
        public static Dictionary<int, string> dir_BSType = new Dictionary<int, string>
        {
            { -1, "全部" }, { (int)enBuyOrSellType.Buy, "买" }, { (int)enBuyOrSellType.Sell, "卖" }
        };
        public static Dictionary<int, string> g_dirLoginAccountType = new Dictionary<int, string>
        {
            { -1, "全部" },
            { (int)enDealerType.Exchange, "交易所" },
            { (int)enDealerType.ReckonMember, "清算会员" },
            { (int)enDealerType.TradeMember, "交易会员" },
            { (int)enDealerType.BrokerMember, "经纪会员" },
            { (int)enDealerType.Customer, "客户" }
        };
        public static Dictionary<int, string> dir_OpenCloseType = new Dictionary<int, string>
        {
            { (int)enOpenCloseType.Open, "开仓" }, { (int)enOpenCloseType.CLose, "平仓" }
        };
        public static Dictionary<int, string> dir_LimitOrderStatus = new Dictionary<int, string>
        {
            { (int)enLimitOrderStatus.Limit, "正常挂单中" },
            { (int)enLimitOrderStatus.OrderAll, "全部成交" },
            { (int)enLimitOrderStatus.Cancle, "已撤销" },
            { (int)enLimitOrderStatus.OrderPart, "部分成交" },
            { (int)enLimitOrderStatus.OrderPartAndCancle, "部分成交(剩余已撤销)" }
        };
        public static Dictionary<int, string> dir_ScheuleApplyType = new Dictionary<int, string>
        {
            { (int)enScheuleApplyType.FaceToFaceScheule, "面对面现货交收" }, { (int)enScheuleApplyType.MarketScheule, "市场化交收" }
        };
        #endregion

        #region 交易与界面
        /// <summary>
        /// 买方向
        /// </summary>
        public static int g_iOrder_Buy = (int)enBuyOrSellType.Buy;
        /// <summary>
        /// 无价格时的显示
        /// </summary>
        public static string g_szPriceBlankFlag = "--";

        public static Color g_cVistaFormColor = Color.FromArgb(221, 236, 254);
        public static DataGridViewSkin g_cDataGridViewSkin = new DataGridViewSkin();
        public static AccountLocalSystemInfo g_oAccountLocalSystemInfo = new AccountLocalSystemInfo();
        /// <summary>
        /// 表格左上角图标，为空则不画
        /// </summary>
        public static Icon g_iconGridViewLayOut;
        #endregion

        #region 系统配置
        /// <summary>
        /// 程序所在目录，末尾不带分隔符
        /// </summary>
        public static string g_szDomainPath;
        public static string g_szCustomName;
        public static string g_szCompanyUrl;
        public static string g_szHelpUrl;
        #endregion
    }

    /// <summary>
    /// 表格配色
    /// </summary>
    public class DataGridViewSkin
    {
        public Color m_cBackgroundColor = Color.White;
        public Color m_cAlternatingRowsBackColor = Color.FromArgb(240, 246, 255);
        public Color m_cGridColor = Color.FromArgb(200, 215, 235);
        public Color m_cRowsDefaultBackColor = Color.White;
        public Color m_cSelectionRowsBackColor = Color.FromArgb(51, 153, 255);
        public Color m_cSelectionRowsForeColor = Color.White;
    }

    /// <summary>
    /// 本地界面设置
    /// </summary>
    public class AccountLocalSystemInfo
    {
        public Font m_fGridViewDefaultCellFont = new Font("宋体", 9F);
    }
}
