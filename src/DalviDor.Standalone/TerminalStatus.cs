/*
 * Snapshot of terminal state: installed languages, log level, store-and-forward count starting at
 * zero, configuration, available feature flags starting at None, product groups and GSM and
 * configuration status, which stay null unless set.
 */
using System.Collections.Generic;

namespace DalviDor.Standalone
{
    public class TerminalStatus
    {
        public enum LoggingLevels
        {
            Status = 0,
            Error = 1,
            Warning = 2,
            Debug = 3
        }

        public List<string> LanguagesInstalled;
        public LoggingLevels LogLevel;

        public int TransactionsInStoreAndForward = 0;
        public TerminalConfiguration TerminalConfig = null;
        public TransactionFeatures AvailableFeatures = TransactionFeatures.None;

        public IDictionary<string, string> ProductGroups;
        public GsmSettings GsmConfiguration = null;

        public ConfigurationStatus ConfigStatus = null;
    }
}
