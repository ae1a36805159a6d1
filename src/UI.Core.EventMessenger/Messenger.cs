/*
 * Routes messages by their compile-time type to multicast delegates. Register chains each new
 * receiver after earlier ones, Send invokes them in registration order, and Send does nothing when
 * no receiver is registered.
 */
using System;
using System.Collections.Generic;

namespace UI.Core.EventMessenger
{
    /// <summary>
    /// Delivers each message to the receivers registered for its type.
    /// </summary>
    public class Messenger
    {
        private readonly Dictionary<Type, Delegate> _receivers = new Dictionary<Type, Delegate>();

        public static Messenger Instance { get; } = new Messenger();

        public void Register<TMessage>(Action<TMessage> receiver)
        {
            _receivers.TryGetValue(typeof(TMessage), out var registered);
            // Delegate.Combine with a null first argument returns the receiver itself.
            _receivers[typeof(TMessage)] = Delegate.Combine(registered, receiver);
        }

        public void Send<TMessage>(TMessage message)
        {
            _receivers.TryGetValue(typeof(TMessage), out var receivers);
            (receivers as Action<TMessage>)?.Invoke(message);
        }
    }
}
