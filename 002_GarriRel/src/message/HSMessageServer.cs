/*
 * Keeps the list of connected clients for the shared instance exposed through ServerSite and
 * routes each dispatched document to the matching clients. Add ignores a client that is already
 * listed, so one Dispatch posts a document to a client at most once.
 */
using System.Collections.Generic;

namespace GarriRel.message
{
    /// <summary>
    /// 进程内消息服务：保存已连接的客户端，按接收人或订阅转发消息
    /// </summary>
    public class HSMessageServer
    {
        private static readonly HSMessageServer m_oServerSite = new HSMessageServer();
        private readonly List<HSMessageClient> m_lstClient = new List<HSMessageClient>();

        /// <summary>
        /// 进程内的消息站点
        /// </summary>
        public static HSMessageServer ServerSite
        {
            get { return m_oServerSite; }
        }

        internal void Add(HSMessageClient client)
        {
            lock (m_lstClient)
            {
                if (!m_lstClient.Contains(client))
                {
                    m_lstClient.Add(client);
                }
            }
        }

        internal void Remove(HSMessageClient client)
        {
            lock (m_lstClient)
            {
                m_lstClient.Remove(client);
            }
        }

        /// <summary>
        /// 有接收人时只发给Identity相同的客户端；接收人为空时发布给订阅了该标识的客户端
        /// </summary>
        internal void Dispatch(string receiver, MessageDocument doc)
        {
            List<HSMessageClient> _clients;
            lock (m_lstClient)
            {
                // Posting works on a copy of the list, so clients can connect or disconnect during
                // dispatch, and Post runs outside this lock.
                _clients = new List<HSMessageClient>(m_lstClient);
            }
            foreach (HSMessageClient _client in _clients)
            {
                // A null or empty receiver publishes by doc.Sign through the subscriptions.
                // Otherwise only Identity is compared, and subscriptions play no part.
                if (string.IsNullOrEmpty(receiver) ? _client.IsSubscibed(doc.Sign) : _client.Identity == receiver)
                {
                    _client.Post(doc);
                }
            }
        }
    }
}
