/*
 * Holds one message's sign, sender, receiver, content and extra content, and derives its id, type
 * and sequence number by splitting Sign on '|' and reading fields 0, 1 and 2. Each derived getter
 * re-parses Sign on every read. It falls back to a private default when Sign is empty, a field is
 * missing or parsing throws. The creation time is fixed at construction, and Copy duplicates the
 * five settable values.
 */
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using GarriRel.message;
namespace GarriRel.library
{
    /// <summary>
    /// 存储信息数据结构
    /// </summary>
    public class HSMessageStruct
    {
        /// <summary>
        /// 消息标识
        /// </summary>
        public string Sign
        {
            set { m_szSign = value; }
            get { return m_szSign; }
        }

        /// <summary>
        /// 消息发送人
        /// </summary>
        public string Sender
        {
            set { m_szSender = value; }
            get { return m_szSender; }
        }

        /// <summary>
        /// 消息接收人
        /// </summary>
        public string Receiver
        {
            set { m_szReceiver = value; }
            get { return m_szReceiver; }
        }

        /// <summary>
        /// 消息内容
        /// </summary>
        public object Content
        {
            set { m_oContent = value; }
            get { return m_oContent; }
        }

        /// <summary>
        /// 消息扩展内容
        /// </summary>
        public object Content_Ex
        {
            set { m_oContent_Ex = value; }
            get { return m_oContent_Ex; }
        }

        /// <summary>
        /// 消息唯一标识
        /// </summary>
        public Int32 MsgId
        {
            get
            {
                // Starts from -1, since nothing in this class assigns m_iMsgId; e.g. Sign "12|3|5"
                // gives 12, while "abc|3" makes Convert.ToInt32 throw, the empty catch swallows
                // it, and -1 is returned.
                Int32 iMsgId = m_iMsgId;
                try
                {
                    if (Sign != null && !string.IsNullOrEmpty(Sign))
                    {
                        string[] strTemplate = Sign.Split('|');
                        // Split on a non-empty string yields at least one element, so field 0
                        // exists whenever Sign is non-empty.
                        if (strTemplate.Length > 0)
                        {
                            iMsgId = Convert.ToInt32(strTemplate[0]);
                        }
                    }
                }
                catch { }
                return iMsgId;
            }
        }

        /// <summary>
        /// 消息类型
        /// </summary>
        public enHSMessageType MsgType
        {
            get
            {
                // The fallback is the enum's default value, because nothing in this class assigns
                // m_enType.
                enHSMessageType iType = m_enType;
                try
                {
                    if (Sign != null && !string.IsNullOrEmpty(Sign))
                    {
                        string[] strTemplate = Sign.Split('|');
                        if (strTemplate.Length > 1)
                        {
                            // The second field is checked as an integer against the defined enum
                            // values before parsing, so "12|99" with 99 undefined keeps the
                            // fallback, and a non-numeric field throws into the catch.
                            if (Enum.IsDefined(typeof(enHSMessageType), Convert.ToInt32(strTemplate[1])))
                            {
                                iType = (enHSMessageType)Enum.Parse(typeof(enHSMessageType), strTemplate[1]);
                            }
                        }
                    }
                }
                catch { }
                return iType;
            }
        }

        /// <summary>
        /// 消息序号
        /// </summary>
        public Int32 MsgQuantity
        {
            get
            {
                Int32 iMsgQuantity = m_iMsgQuantity;
                try
                {
                    if (Sign != null && !string.IsNullOrEmpty(Sign))
                    {
                        string[] strTemplate = Sign.Split('|');
                        if (strTemplate.Length > 2)
                        {
                            // The third field is the sequence number; "12|3" has only two fields,
                            // so -1 is returned.
                            iMsgQuantity = Convert.ToInt32(strTemplate[2]);
                        }
                    }
                }
                catch { }
                return iMsgQuantity;
            }
        }

        /// <summary>
        /// 消息创建时间
        /// </summary>
        public DateTime CreatTime
        {
            get { return this.m_dtCreatTime; }
        }

        /// <summary>
        /// 文档消息
        /// </summary>
        public MessageDocument oMessageDocument
        {
            get
            {
                // A new MessageDocument is built on every read from the raw sign and points back
                // to this instance through Annex.
                MessageDocument oDocMsg = new MessageDocument(m_szSign);
                oDocMsg.Annex = this;
                return oDocMsg;
            }
        }

        private string m_szSign = string.Empty;
        private string m_szSender = string.Empty;
        private string m_szReceiver = string.Empty;
        private object m_oContent = null;
        private object m_oContent_Ex = null;
        private Int32 m_iMsgId = -1;
        private enHSMessageType m_enType;
        private Int32 m_iMsgQuantity = -1;
        /// <summary>
        /// Set once at construction; Copy does not carry it over, so a copy's CreatTime is when the
        /// copy was made.
        /// </summary>
        private DateTime m_dtCreatTime = DateTime.Now;

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public HSMessageStruct Copy()
        {
            HSMessageStruct oMsg = new HSMessageStruct();
            oMsg.Sign = this.m_szSign;
            oMsg.Sender = this.m_szSender;
            oMsg.Receiver = this.m_szReceiver;
            // Content and Content_Ex hold object references, so the copy shares the same content
            // objects.
            oMsg.Content = this.m_oContent;
            oMsg.Content_Ex = this.m_oContent_Ex;
            return oMsg;
        }
    }
}
