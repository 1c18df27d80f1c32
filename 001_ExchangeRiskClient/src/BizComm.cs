using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using System.Threading;
using GarriRel.library;
using GarriRel.message;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ExchangeRiskClient
{
    /// <summary>
    /// 业务通讯服务：把总线上的请求转成对交易所服务器的HTTP请求，并把应答回送给请求人；
    /// 登录后定时刷新行情与盘口并发布
    /// </summary>
    class BizComm : IDisposable
    {
        private readonly HSMessageClient m_oMessageClient = new HSMessageClient();
        private readonly string m_szServerUrl;
        private Timer m_oQuoteTimer;

        public string ServiceIdentity
        {
            get { return "BizComm"; }
        }

        public BizComm(string serverurl)
        {
            m_szServerUrl = serverurl;
            m_oMessageClient.Identity = ServiceIdentity;
            m_oMessageClient.MessageReceived += Message_MessageReceived;
            m_oMessageClient.Connect(HSMessageServer.ServerSite);
        }

        #region 请求与应答
        private void Message_MessageReceived(object sender, MessageEventArgs e)
        {
            HSMessageStruct _msg = e.Message.Annex as HSMessageStruct;
            if (_msg == null || _msg.MsgType != enHSMessageType.Request)
            {
                return;
            }
            HSMessageStruct _reply = new HSMessageStruct();
            _reply.Sender = ServiceIdentity;
            _reply.Receiver = _msg.Sender;
            enHSMessageType _type = enHSMessageType.Response;
            try
            {
                JObject _body = Post(_msg.MsgId, _msg.Content);
                _reply.Content = ReadContent(_msg.MsgId, _body);
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
                _type = enHSMessageType.Error;
                ServerException _server = ex as ServerException;
                _reply.Content = _server != null ? _server.m_oErrMsg
                    : new ErrMsg((int)(ex is WebException ? MessageID.UI_HttpService_NetorkLinkErr : MessageID.UI_HttpService_RespDataErr), ex.Message);
            }
            _reply.Sign = string.Format(GlobalInfo.g_MsgFormat, _msg.MsgId, (int)_type, _msg.MsgQuantity);
            m_oMessageClient.Notify(_reply.Receiver, _reply.oMessageDocument);
        }

        /// <summary>
        /// 按消息id把应答报文体转成窗口需要的内容
        /// </summary>
        private object ReadContent(int msgid, JObject body)
        {
            if (msgid == (int)MessageID.ID_TraderLogin_in)
            {
                SignIn(body);
                return GlobalInfo.g_oLoginInfo;
            }
            if (body[MyKeys.DataPacket_body_monitor] != null)
            {
                Dictionary<string, object> _data = new Dictionary<string, object>();
                _data.Add(MyKeys.DataPacket_body_page, body[MyKeys.DataPacket_body_page].ToObject<MyPage>());
                _data.Add(MyKeys.DataPacket_body_monitor, ToTable(body[MyKeys.DataPacket_body_monitor]));
                return _data;
            }
            if (body[MyKeys.DataPacket_body_holdorder] != null)
            {
                return ToTable(body[MyKeys.DataPacket_body_holdorder]);
            }
            if (body[MyKeys.WaitInOutStorage_req_body] != null)
            {
                return ToTable(body[MyKeys.WaitInOutStorage_req_body]);
            }
            return null;
        }

        /// <summary>
        /// 数组的每一行转成一个DataRow，列为行的键；数字列为decimal
        /// </summary>
        private static DataTable ToTable(JToken rows)
        {
            DataTable _table = new DataTable();
            foreach (JObject _row in rows)
            {
                foreach (JProperty _field in _row.Properties())
                {
                    if (!_table.Columns.Contains(_field.Name))
                    {
                        bool _number = _field.Value.Type == JTokenType.Integer || _field.Value.Type == JTokenType.Float;
                        _table.Columns.Add(_field.Name, _number ? typeof(decimal) : typeof(string));
                    }
                }
            }
            foreach (JObject _row in rows)
            {
                DataRow _dr = _table.NewRow();
                foreach (JProperty _field in _row.Properties())
                {
                    if (_field.Value.Type != JTokenType.Null)
                    {
                        _dr[_field.Name] = _field.Value.ToObject(_table.Columns[_field.Name].DataType);
                    }
                }
                _table.Rows.Add(_dr);
            }
            return _table;
        }

        /// <summary>
        /// 发送一个请求，返回应答的报文体；应答失败时抛出ServerException
        /// </summary>
        private JObject Post(int msgid, object content)
        {
            JObject _head = new JObject();
            _head[MyKeys.DataPacket_head_protocolid] = msgid;
            _head[MyKeys.DataPacket_head_sessionid] = GlobalInfo.g_oLoginInfo.m_szSessionId;
            _head[MyKeys.DataPacket_head_sequence] = GlobalInfo.g_iMsgQuantity;
            JObject _request = new JObject();
            _request[MyKeys.DataPacket_head] = _head;
            _request[MyKeys.DataPacket_body] = content == null ? new JObject() : JObject.FromObject(content);

            string _answer;
            using (WebClient _web = new WebClient())
            {
                _web.Encoding = Encoding.UTF8;
                _web.Headers[HttpRequestHeader.ContentType] = "application/json";
                _answer = _web.UploadString(m_szServerUrl, _request.ToString(Formatting.None));
            }
            JObject _response = JObject.Parse(_answer);
            JToken _rid = _response[MyKeys.DataPacket_head][MyKeys.DataPacket_head_retid];
            if ((int)_rid != 0)
            {
                throw new ServerException(new ErrMsg((int)_rid, (string)_response[MyKeys.DataPacket_head][MyKeys.DataPacket_head_retmsg]));
            }
            return _response[MyKeys.DataPacket_body] as JObject ?? new JObject();
        }

        private class ServerException : Exception
        {
            public readonly ErrMsg m_oErrMsg;

            public ServerException(ErrMsg err) : base(err.FormatErrMessage)
            {
                m_oErrMsg = err;
            }
        }
        #endregion

        #region 登录与行情
        /// <summary>
        /// 登录成功：保存会话，加载合约、行情、盘口，开始定时刷新行情
        /// </summary>
        private void SignIn(JObject body)
        {
            LoginInfo _login = new LoginInfo();
            _login.m_szSessionId = (string)body[MyKeys.LoginInfo_sessionid];
            _login.m_oTraderInfo.m_lDid = (long)body[MyKeys.LoginInfo_did];
            _login.m_oTraderInfo.m_szName = (string)body[MyKeys.LoginInfo_name];
            GlobalInfo.g_oLoginInfo = _login;

            ContractArrayList _contracts = new ContractArrayList();
            foreach (JObject _item in Post((int)MessageID.ID_Contract_BaseInfo_Get, null)[MyKeys.DataPacket_body_contract])
            {
                ContractInfo _contract = new ContractInfo();
                _contract.m_lId = (long)_item[MyKeys.Contract_id];
                _contract.m_szName = (string)_item[MyKeys.Contract_symbolname];
                _contract.m_iScale = (int)_item[MyKeys.Contract_scale];
                _contract.m_iAgreeUnit = (int)_item[MyKeys.Contract_agreeunit];
                _contract.m_dbStepUnit = (decimal)_item[MyKeys.Contract_stepunit];
                _contract.m_cCParameterQty.m_dbMinQty = (decimal)_item[MyKeys.Contract_minqty];
                _contracts.Add(_contract);
            }
            GlobalInfo.g_oContractList = _contracts;
            RefreshQuote(false);

            if (m_oQuoteTimer == null)
            {
                m_oQuoteTimer = new Timer(state => RefreshQuote(true), null, 1500, 1500);
            }
        }

        /// <summary>
        /// 取最新行情与盘口，更新全局列表和各合约，publish为真时逐个合约发布"1|7"与"2|7"
        /// </summary>
        private void RefreshQuote(bool publish)
        {
            try
            {
                QuoteArrayList _quotes = new QuoteArrayList();
                _quotes.AddRange(Post((int)MessageID.ID_TickQuote_Last_Get, null)[MyKeys.DataPacket_body_quotion].ToObject<List<Quote>>());
                QuotePVArrayList _depths = new QuotePVArrayList();
                _depths.AddRange(Post((int)MessageID.ID_Order_PriceVolume_Get, null)[MyKeys.DataPacket_body_lpq].ToObject<List<QuotePV>>());
                GlobalInfo.g_oQuoteList = _quotes;
                GlobalInfo.g_oQuotePVList = _depths;

                foreach (ContractInfo _contract in GlobalInfo.g_oContractList.CopyLock())
                {
                    _contract.QuoteInfo = _quotes.GetLock(_contract.m_lId);
                    _contract.QuotePVInfo = _depths.GetLock(_contract.m_lId);
                    if (publish)
                    {
                        Publish((int)MyCommand.DataPacket_Type_Quote, _contract.QuoteInfo);
                        Publish((int)MyCommand.DataPacket_Type_QuotePV, _contract.QuotePVInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                Program.g_HSLog.Write(ex);
            }
        }

        private void Publish(int msgid, object content)
        {
            if (content != null)
            {
                HSMessageStruct _msg = new HSMessageStruct();
                _msg.Sign = string.Format(GlobalInfo.g_MsgFormat, msgid, (int)enHSMessageType.Post, GlobalInfo.g_iMsgQuantity);
                _msg.Sender = ServiceIdentity;
                _msg.Content = content;
                m_oMessageClient.Notify(string.Empty, _msg.oMessageDocument);
            }
        }
        #endregion

        public void Dispose()
        {
            if (m_oQuoteTimer != null)
            {
                m_oQuoteTimer.Dispose();
            }
            m_oMessageClient.Dispose();
        }
    }
}
