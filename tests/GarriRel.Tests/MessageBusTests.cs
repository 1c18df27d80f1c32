/*
 * Exercises the in-process message bus end to end. Each Inbox connects an HSMessageClient to
 * HSMessageServer.ServerSite and records what its MessageReceived handler gets. Tests send with
 * Notify, either to one identity or with an empty receiver to reach subscribers, pause because
 * delivery runs on another thread, then dispose the clients.
 */
using System.Collections.Generic;
using System.Threading;
using GarriRel.library;
using GarriRel.message;
using Xunit;

namespace GarriRel.Tests
{
    public class MessageBusTests
    {
        /// <summary>
        /// Received is filled on the delivering thread, so every access to it, Count included, goes
        /// through a lock on the list.
        /// </summary>
        private class Inbox
        {
            public readonly HSMessageClient Client = new HSMessageClient();
            public readonly List<HSMessageStruct> Received = new List<HSMessageStruct>();
            public int ThreadId;

            public Inbox(string identity)
            {
                Client.Identity = identity;
                Client.MessageReceived += (s, e) =>
                {
                    lock (Received)
                    {
                        // The handler's thread id is kept so that a test can show delivery does
                        // not run on the sending thread.
                        ThreadId = Thread.CurrentThread.ManagedThreadId;
                        // The struct travels as the document's Annex, so this cast recovers the
                        // very object that was sent.
                        Received.Add(e.Message.Annex as HSMessageStruct);
                    }
                };
                Client.Connect(HSMessageServer.ServerSite);
            }

            public int Count { get { lock (Received) return Received.Count; } }
        }

        private static void Settle()
        {
            // Delivery is asynchronous, so a fixed 300 ms pause gives messages time to arrive
            // before the asserts.
            Thread.Sleep(300);
        }

        [Fact]
        public void DirectMessageReachesOnlyItsReceiver()
        {
            var a = new Inbox("bus_a");
            var b = new Inbox("bus_b");
            var msg = new HSMessageStruct { Sign = "11040|1|3", Sender = "bus_a", Receiver = "bus_b", Content = new Dictionary<string, object> { { "page", 0 } } };

            a.Client.Notify(msg.Receiver, msg.oMessageDocument);
            Settle();

            Assert.Equal(0, a.Count);
            Assert.Equal(1, b.Count);
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, b.ThreadId);
            // The same instance arrives, so within the process a message is handed over by
            // reference, not copied.
            Assert.Same(msg, b.Received[0]);
            Assert.Equal(11040, b.Received[0].MsgId);
            Assert.Equal(0, ((Dictionary<string, object>)b.Received[0].Content)["page"]);
            a.Client.Dispose();
            b.Client.Dispose();
        }

        [Fact]
        public void PublishedMessageReachesMatchingSubscribers()
        {
            var quote = new Inbox("bus_quote");
            quote.Client.Subscibe("1|7");
            var depth = new Inbox("bus_depth");
            depth.Client.Subscibe("2|7");
            var none = new Inbox("bus_none");

            var msg = new HSMessageStruct { Sign = "1|7|q" };
            // With an empty receiver the message is published: the subscription "1|7" gets "1|7|q"
            // but not "11|7|q", and "2|7" gets neither.
            none.Client.Notify("", msg.oMessageDocument);
            none.Client.Notify("", new HSMessageStruct { Sign = "11|7|q" }.oMessageDocument);
            Settle();

            Assert.Equal(1, quote.Count);
            Assert.Same(msg, quote.Received[0]);
            Assert.Equal(0, depth.Count);
            // The publisher has no subscription and does not receive its own message.
            Assert.Equal(0, none.Count);
            foreach (var box in new[] { quote, depth, none }) box.Client.Dispose();
        }

        [Fact]
        public void NothingArrivesAfterDisposeOrWithoutConnect()
        {
            var sender = new Inbox("bus_sender");
            var gone = new Inbox("bus_gone");
            gone.Client.Subscibe("1|7");
            gone.Client.Dispose();
            var loose = new HSMessageClient { Identity = "bus_loose" };
            int looseCount = 0;
            loose.MessageReceived += (s, e) => Interlocked.Increment(ref looseCount);

            // A disposed client gets neither direct nor published messages, and a client that
            // never called Connect gets nothing even when addressed by its identity.
            sender.Client.Notify("bus_gone", new HSMessageStruct { Sign = "1|2|1" }.oMessageDocument);
            sender.Client.Notify("", new HSMessageStruct { Sign = "1|7|1" }.oMessageDocument);
            sender.Client.Notify("bus_loose", new HSMessageStruct { Sign = "1|2|1" }.oMessageDocument);
            Settle();

            Assert.Equal(0, gone.Count);
            Assert.Equal(0, looseCount);
            sender.Client.Dispose();
        }
    }
}
