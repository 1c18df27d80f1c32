/*
 * Connects a client to an in-process HSMessageServer, sends documents through it, and receives the
 * documents the server posts to it. Post puts each document on a queue and, when no delivery loop
 * is running, starts one on the thread pool. Deliver then drains the queue and raises
 * MessageReceived one document at a time in arrival order, so a client has at most one loop
 * running at once. The m_bDelivering flag and the queue share one lock. Notify sends nothing until
 * Connect has run, and Dispose stops delivery, drops queued documents and detaches the client from
 * the server.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace GarriRel.message
{
    /// <summary>
    /// 消息客户端：连接到消息服务，发送消息，并在后台线程上按到达顺序引发MessageReceived
    /// </summary>
    public class HSMessageClient : IDisposable
    {
        private HSMessageServer m_oServer;
        private readonly List<string> m_lstFilter = new List<string>();
        private readonly Queue<MessageDocument> m_queMessage = new Queue<MessageDocument>();
        private bool m_bDelivering;
        private bool m_bDisposed;

        /// <summary>
        /// 客户端标识
        /// </summary>
        public string Identity { get; set; }

        public event EventHandler<MessageEventArgs> MessageReceived;

        public void Connect(HSMessageServer server)
        {
            // Dispose sets this flag before it removes the client, so a disposed client cannot be
            // added back to the server.
            if (!m_bDisposed)
            {
                m_oServer = server;
                server.Add(this);
            }
        }

        /// <summary>
        /// 订阅："id|type"匹配标识为"id|type|..."的发布消息
        /// </summary>
        public void Subscibe(string filter)
        {
            lock (m_lstFilter)
            {
                m_lstFilter.Add(filter);
            }
        }

        /// <summary>
        /// 发送给接收人；接收人为空则发布
        /// </summary>
        public void Notify(string receiver, MessageDocument doc)
        {
            if (m_oServer != null && !m_bDisposed)
            {
                m_oServer.Dispatch(receiver, doc);
            }
        }

        internal bool IsSubscibed(string sign)
        {
            lock (m_lstFilter)
            {
                foreach (string _filter in m_lstFilter)
                {
                    // A filter matches the whole sign or a leading run of its '|' parts: filter
                    // "5|2" matches "5|2" and "5|2|17" but not "5|20".
                    if (sign == _filter || sign.StartsWith(_filter + "|"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        internal void Post(MessageDocument doc)
        {
            lock (m_queMessage)
            {
                if (m_bDisposed)
                {
                    return;
                }
                m_queMessage.Enqueue(doc);
                // Deliver clears this flag under the same lock only when it finds the queue empty,
                // so a document queued here is always picked up by a loop.
                if (m_bDelivering)
                {
                    return;
                }
                m_bDelivering = true;
            }
            ThreadPool.QueueUserWorkItem(Deliver);
        }

        private void Deliver(object state)
        {
            while (true)
            {
                MessageDocument _doc;
                lock (m_queMessage)
                {
                    if (m_bDisposed || m_queMessage.Count == 0)
                    {
                        m_bDelivering = false;
                        return;
                    }
                    _doc = m_queMessage.Dequeue();
                }
                // The handler runs outside the lock, so a slow subscriber does not block Post.
                // Copying the delegate first keeps it from turning null between the check and the
                // call.
                EventHandler<MessageEventArgs> _handler = MessageReceived;
                if (_handler != null)
                {
                    _handler(this, new MessageEventArgs(_doc));
                }
            }
        }

        public void Dispose()
        {
            lock (m_queMessage)
            {
                m_bDisposed = true;
                m_queMessage.Clear();
            }
            if (m_oServer != null)
            {
                m_oServer.Remove(this);
            }
        }
    }
}
