/*
 * Defines the connection settings and defaults handed to a terminal session: server endpoints,
 * SPDH communication settings, GSM data, the logfile upload target and tip/outcome defaults. It
 * also defines flag helpers for TransactionFeatures and per-transaction options. SessionData's
 * constructor sets only the terminal id, the endpoints other than the fallback server, the time
 * and the language. Everything else keeps its initialiser value until a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;

namespace DalviDor.Standalone
{
    public class SPDHComms
    {
        public bool SendStoreAndForwardImmediately = false;

        public int AuthorisationRetries = 0;
        public int ENQTimeoutMilliseconds = 0;
        public int SocketConnectTimeoutSeconds = 0;
    }

    public class GsmSettings
    {
        public string APN = string.Empty;
        public string Description = string.Empty;
        public string MCC = string.Empty;
        public string MNC = string.Empty;

        /// <summary>
        /// Returns true only when APN, MCC and MNC are all non-null and non-empty. Description is
        /// not checked, so an APN with an empty MNC is invalid.
        /// </summary>
        public bool IsValid()
        {
            return !String.IsNullOrEmpty(this.APN) &&
                    !String.IsNullOrEmpty(this.MCC) &&
                    !String.IsNullOrEmpty(this.MNC);
        }
    }

    public class NetworkInterfaceAdapterSettings
    {
        public string AdapterName;

        public IPAddress IPAddress;
        public IPAddress GatewayAddress;
        public IPAddress Netmask;

        public bool DHCPEnabled;
    }

    public class ConfigurationStatus
    {
        public List<string> ActiveConfigurationFiles;
        public string FilePrefix;
        public bool ApplicationFallbackPossible;
    }

    public class TransactionDefaults
    {
        public int TipWarningThresholdPercentage = 30;
        public int TipMaximumPercentage = 100;
        public int OutcomeDisplayTime = 3;
    }

    public class SessionData
    {
        public string TerminalId;
        public IPEndPoint PPLServer;
        public IPEndPoint FallbackPPLServer;
        public IPEndPoint PrimarySPDHServer;
        public IPEndPoint SecondarySPDHServer;
        public IPEndPoint DCAPPServer;
        public SPDHComms SPDHCommsSettings;

        public DateTime? CurrentDateTime;
        public string LanguageCode;

        public bool KeyBeepDefault = true;

        public GsmSettings GsmConfiguration = null;
        public List<GsmSettings> StoredGsmConfigurations = null;
        public FtpDestination LogfileUploadTarget = null;

        public TransactionDefaults TransactionSettings = new TransactionDefaults();

        /// <summary>
        /// FallbackPPLServer, SPDHCommsSettings, GsmConfiguration, StoredGsmConfigurations and
        /// LogfileUploadTarget are not set here and stay null. KeyBeepDefault stays true and
        /// TransactionSettings keeps its fresh defaults.
        /// </summary>
        public SessionData(string tspId, IPEndPoint ppl, IPEndPoint spdhPrimary, IPEndPoint spdhSecondary, IPEndPoint dcapp, DateTime? now, string language)
        {
            this.TerminalId = tspId;
            this.PPLServer = ppl;
            this.PrimarySPDHServer = spdhPrimary;
            this.SecondarySPDHServer = spdhSecondary;
            this.CurrentDateTime = now;
            this.DCAPPServer = dcapp;
            this.LanguageCode = language;
        }
    }

    public static class TransactionFeaturesExtensions
    {
        /// <summary>
        /// Clears every bit of toSubtract from original. For example, 0b0111 with 0b0010 gives
        /// 0b0101. Bits in toSubtract that are not set in original have no effect.
        /// </summary>
        public static TransactionFeatures Remove(this TransactionFeatures original, TransactionFeatures toSubtract)
        {
            return original & ~(toSubtract);
        }

        /// <summary>
        /// Returns true only when every bit of toCheck is set. With features 0b0101, checking
        /// 0b0110 gives false. A toCheck of zero always returns true.
        /// </summary>
        public static bool IsSupported(this TransactionFeatures features, TransactionFeatures toCheck)
        {
            return (features & toCheck) == toCheck;
        }
    }

    public class TipCustomisation
    {
        public enum Prompts
        {
            AmountPlusExtra,
            TotalAmount
        }

        public long MaximumTip = -1;
        public Prompts TipPrompt = Prompts.AmountPlusExtra;
        public bool AllowSkipOnOk = true;
    }

    public class TransactionOptions
    {
        /// <summary>
        /// Both fields stay null unless set, so readers must handle null as well as an empty list.
        /// </summary>
        public List<TransactionFeatures> DisabledFeatures = null;
        public TipCustomisation TippingRules = null;
    }
}
