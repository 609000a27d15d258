// Stand-in for Firebase Messaging: once dependencies are available it makes a device token and hands it to every TokenReceived handler.
using System;

namespace Firebase.Messaging
{
    public static class FirebaseMessaging
    {
        private static readonly object sync = new object();
        private static EventHandler<TokenReceivedEventArgs> tokenHandlers;
        private static string token;

        public static event EventHandler<MessageReceivedEventArgs> MessageReceived;

        public static event EventHandler<TokenReceivedEventArgs> TokenReceived
        {
            add
            {
                string current;
                lock (sync)
                {
                    tokenHandlers += value;
                    current = token;
                }
                if (current != null)
                {
                    value(null, new TokenReceivedEventArgs(current));
                }
            }
            remove
            {
                lock (sync)
                {
                    tokenHandlers -= value;
                }
            }
        }

        internal static void Start()
        {
            EventHandler<TokenReceivedEventArgs> handlers;
            string current;
            lock (sync)
            {
                if (token != null)
                {
                    return;
                }
                // This stub makes the token as a local random GUID; Firebase Messaging gets its
                // registration token from the Firebase service.
                token = Guid.NewGuid().ToString("N");
                current = token;
                handlers = tokenHandlers;
            }
            if (handlers != null)
            {
                handlers(null, new TokenReceivedEventArgs(current));
            }
        }

        /// <summary>Test hook: a push message arrives and is handed to every MessageReceived handler.</summary>
        public static void DeliverMessage()
        {
            EventHandler<MessageReceivedEventArgs> handlers;
            lock (sync)
            {
                handlers = MessageReceived;
            }
            if (handlers != null)
            {
                // The arguments carry no message in this stub, unlike Firebase, whose
                // MessageReceivedEventArgs holds the received message.
                handlers(null, new MessageReceivedEventArgs());
            }
        }

        internal static void Reset()
        {
            lock (sync)
            {
                tokenHandlers = null;
                MessageReceived = null;
                token = null;
            }
        }
    }
}
