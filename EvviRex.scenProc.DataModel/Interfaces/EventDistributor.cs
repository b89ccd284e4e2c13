/*
 * Keeps one shared list of registered components and relays between them. A registered
 * transmitter's log event is subscribed to DistributeEventLogMessage, which forwards each event to
 * every registered log receiver. DistributeProgressMessage is called directly and forwards
 * progress to every registered progress receiver.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvviRex.Interfaces
{
    /// <summary>
    /// Joins the components of a program: the log events and progress that registered components
    /// raise are handed to every registered component that receives them.
    /// </summary>
    public class EventDistributor
    {
        public static EventDistributor Instance { get; } = new EventDistributor();

        private readonly List<object> components = new List<object>();

        public void RegisterComponent(object component)
        {
            lock (components)
            {
                // A second registration is ignored, so a transmitter's event is never subscribed
                // twice.
                if (components.Contains(component))
                    return;
                components.Add(component);
            }
            if (component is ITransmitEventLogMessage logTransmitter)
                logTransmitter.EventLogMessage += DistributeEventLogMessage;
        }

        public void UnRegisterComponent(object component)
        {
            lock (components)
            {
                if (!components.Remove(component))
                    return;
            }
            if (component is ITransmitEventLogMessage logTransmitter)
                logTransmitter.EventLogMessage -= DistributeEventLogMessage;
        }

        private List<T> Receivers<T>()
        {
            lock (components)
            {
                // Receivers are copied under the lock and called outside it, so a receiver may
                // register or unregister components while it is being called.
                return components.OfType<T>().ToList();
            }
        }

        public void DistributeEventLogMessage(string message, string sender, DateTime time, EventLogLevel level, string details)
        {
            // The details text is not passed on to the receivers.
            foreach (var receiver in Receivers<ReceiveEventLogMessage>())
                receiver.OnEventLogMessage(message, sender, time, level);
        }

        public void DistributeProgressMessage(double progress, string activity)
        {
            foreach (var receiver in Receivers<IReceiveProgressMessage>())
                receiver.OnProgressMessage(progress, activity);
        }
    }
}
