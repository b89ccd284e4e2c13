using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using NetMQ;
using NetMQ.Sockets;

namespace EvviRex.scenProc.Messages
{
    public delegate void MessageReceivedHandler(WorkerMessage message);

    public interface IMessagePubSub
    {
        /// <summary>
        /// Hears the messages of the given topics from the broker's subscribe port; "" hears all.
        /// </summary>
        void Subscribe(int port, params string[] topics);

        /// <summary>
        /// Raised on the receiving thread for every message of a subscribed topic.
        /// </summary>
        event MessageReceivedHandler MessageReceived;

        void PublishMessage(WorkerMessage message);
    }

    /// <summary>
    /// Publishes to and subscribes from a MessageBroker. The address is a NetMQ endpoint without
    /// its port, such as ">tcp://127.0.0.1"; the port given here is the broker's publish port.
    /// </summary>
    public class MessagePubSub : IMessagePubSub
    {
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(WorkerMessage));

        private readonly string address;
        private readonly PublisherSocket publisher;
        private readonly object publishLock = new object();
        private SubscriberSocket subscriber;
        private NetMQPoller poller;
        private string[] topics;

        public event MessageReceivedHandler MessageReceived;

        /// <param name="bind">true binds the publisher to the port instead of connecting to it</param>
        public MessagePubSub(string address, int port, bool bind = false)
        {
            this.address = address.TrimStart('>', '@');
            publisher = new PublisherSocket();
            if (bind)
                publisher.Bind(this.address + ":" + port);
            else
                publisher.Connect(this.address + ":" + port);
        }

        public void Subscribe(int port, params string[] topics)
        {
            this.topics = topics;
            subscriber = new SubscriberSocket();
            subscriber.Connect(address + ":" + port);
            foreach (var topic in topics.Distinct())
                subscriber.Subscribe(topic);
            subscriber.ReceiveReady += SubscriberOnReceiveReady;
            poller = new NetMQPoller { subscriber };
            poller.RunAsync("NetMQPollerThread", true);
        }

        private void SubscriberOnReceiveReady(object sender, NetMQSocketEventArgs e)
        {
            var frames = e.Socket.ReceiveMultipartBytes();
            var topic = System.Text.Encoding.UTF8.GetString(frames[0]);
            // NetMQ filters by prefix, so worker 12 would also hear worker 123's messages.
            if (!topics.Any(t => t.Length == 0 || t == topic))
                return;
            WorkerMessage message;
            using (var stream = new MemoryStream(frames[1]))
                message = (WorkerMessage)Serializer.ReadObject(stream);
            MessageReceived?.Invoke(message);
        }

        public void PublishMessage(WorkerMessage message)
        {
            byte[] body;
            using (var stream = new MemoryStream())
            {
                Serializer.WriteObject(stream, message);
                body = stream.ToArray();
            }
            lock (publishLock)
            {
                publisher.SendMoreFrame(message.Topic).SendFrame(body);
            }
        }
    }
}
