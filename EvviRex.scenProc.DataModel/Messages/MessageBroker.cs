using System.Threading.Tasks;
using EvviRex.Utils;
using NetMQ;
using NetMQ.Sockets;

namespace EvviRex.scenProc.Messages
{
    /// <summary>
    /// Forwards every message published to the publish port to every subscriber of the subscribe
    /// port, on the address IpAddress names.
    /// </summary>
    public class MessageBroker
    {
        private readonly XSubscriberSocket publishSide;
        private readonly XPublisherSocket subscribeSide;

        public MessageBroker(int publishPort, int subscribePort)
        {
            var host = "tcp://" + IpAddress.GetLocalIPAddress() + ":";
            publishSide = new XSubscriberSocket("@" + host + publishPort);
            subscribeSide = new XPublisherSocket("@" + host + subscribePort);
            var proxy = new Proxy(publishSide, subscribeSide);
            Task.Factory.StartNew(proxy.Start, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Nothing to do: the broker runs from its construction on.
        /// </summary>
        public void Dummy()
        {
        }
    }
}
