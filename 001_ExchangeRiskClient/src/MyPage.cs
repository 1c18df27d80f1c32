namespace ExchangeRiskClient
{
    /// <summary>
    /// 分页信息
    /// </summary>
    public class MyPage
    {
        /// <summary>
        /// 页号，从0开始
        /// </summary>
        public int page;
        /// <summary>
        /// 每页条数
        /// </summary>
        public int pecount;
        /// <summary>
        /// 总条数
        /// </summary>
        public int tlcount;
    }

    /// <summary>
    /// 失败应答的错误信息
    /// </summary>
    public class ErrMsg
    {
        public int m_iErrId;
        public string m_szErrMsg;

        public ErrMsg(int errid, string errmsg)
        {
            m_iErrId = errid;
            m_szErrMsg = errmsg;
        }

        public string FormatErrMessage
        {
            get { return m_szErrMsg; }
        }
    }

    /// <summary>
    /// 登录信息
    /// </summary>
    public class LoginInfo
    {
        /// <summary>
        /// 会话ID
        /// </summary>
        public string m_szSessionId;
        public TraderInfo m_oTraderInfo = new TraderInfo();
    }

    /// <summary>
    /// 交易员信息
    /// </summary>
    public class TraderInfo
    {
        public long m_lDid;
        public string m_szName;
    }
}
