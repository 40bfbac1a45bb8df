/*
 * Event data saying which of seven terminal notifications occurred. The type is fixed by the
 * constructor and has only a private setter. TransactionDetails optionally carries a retrieval
 * reference and result, and is null unless a caller fills it.
 */
using System;

namespace DalviDor.Standalone
{
    public class NotificationEventArgs : EventArgs
    {
        public enum NotificationType
        {
            TerminalBusyWithUpdates = 0,
            TerminalReady = 1,
            ConfigurationLoadFailed = 2,
            ConfigurationUpdateFailed = 3,
            CardInserted = 4,
            CardRemoved = 5,
            StoreAndForwardTransactionSent = 6,
        }

        public NotificationType eventType
        {
            get;
            private set;
        }

        public class OnlineTransactionDetails
        {
            public string RetrievalReference;
            public bool Result;
        }

        public OnlineTransactionDetails TransactionDetails = null;

        public NotificationEventArgs(NotificationType eventToNotify)
        {
            this.eventType = eventToNotify;
        }
    }
}
