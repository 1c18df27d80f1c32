/*
 * Carries a message through the client and the server: Sign is fixed at construction and drives
 * subscription matching, Annex holds the payload, and MessageEventArgs wraps a document for
 * MessageReceived.
 */
using System;

namespace GarriRel.message
{
    /// <summary>
    /// 消息总线上传递的文档
    /// </summary>
    public class MessageDocument
    {
        public MessageDocument(string sign)
        {
            Sign = sign;
        }

        /// <summary>
        /// 消息标识
        /// </summary>
        public string Sign { get; private set; }

        /// <summary>
        /// 附件(HSMessageStruct)
        /// </summary>
        public object Annex { get; set; }
    }

    /// <summary>
    /// 收到消息的事件数据
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(MessageDocument message)
        {
            Message = message;
        }

        public MessageDocument Message { get; private set; }
    }
}
