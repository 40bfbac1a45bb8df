using System;

namespace DalviDor.Standalone
{
    /// <summary>
    /// Defines the results from the transaction call.
    /// </summary>
    public enum TransactionResult
    {
        /// <summary>
        /// Success is 0, so a default or unset TransactionResult reads as Success.
        /// </summary>
        Success = 0,
        TransactionDeclined = 1,
        UnspecifiedFailure = 2,
        TransactionCancelled = 3,
        StoreAndForwardQueueFull = 4,
        SPDHLoginRequired = 5,
        InvalidTransactionParameters = 6,
        InvalidCard = 7,
        OnlineAuthorisationAttemptFailed = 8,
        ApplicationBlocked = 9,
        CardBlocked = 10
    } // TransactionResult

    /// <summary>
    /// Defines the available transaction types.
    /// </summary>
    public enum TransactionType
    {
        /// <summary>
        /// Members are numbered from 0 in this order, so default(TransactionType) is Purchase, not
        /// None. New members go at the end so existing values stay the same.
        /// </summary>
        Purchase,
        Refund,
        Reversal,
        Login,
        CashAdvance,
        ReversedAcquiring,
        None
    } // TransactionType

    /// <summary>
    /// Defines the basic masks for the user input.  
    /// All user input can be extracted using bitwise <see langword="and"/> of the inputBase with the
    /// basic mask.
    /// </summary>
    public static class UserInputBases
    {
        // basic mask constants - may be combined, but only one from each section will appear in the inputBase
        public const int Digit  = 0x10;
        public const int Control= 0x20;
        public const int Button = 0x40;
        /// <summary>
        /// Each mask is a single bit, so inputBase &amp; Letter is nonzero only when that bit is
        /// set; for example, 0x85 &amp; Letter gives 0x80.
        /// </summary>
        public const int Letter = 0x80;
    } // UserInputBase

    /// <summary>
    /// Defines the available transaction feature options.
    /// </summary>
    [FlagsAttribute]
    public enum TransactionFeatures : UInt32
    {
        /// <summary>
        /// Bit 0 is not assigned to any feature. All sets every one of the 32 bits, including bits
        /// no named feature uses, so test single features with a bitwise and rather than comparing
        /// with All.
        /// </summary>
        None            =  0,
        Tipping         =  1 << 1,
        DCC             =  1 << 2,
        PinBypass       =  1 << 3,
        Contactless     =  1 << 4,
        VoiceReferral   =  1 << 5,
        All             = UInt32.MaxValue
    } // TransactionFeatures

    /// <summary>
    /// Defines the network interface adapter to be used.
    /// </summary>
    public enum NetworkInterfaceAdapterType
    {
        Wifi = 0,
        Gsm,
        Lan
    } // NetworkInterfaceAdapterType

    /// <summary>
    /// Defines the power states of the network interface adapter.
    /// </summary>
    public enum NetworkInterfacePower
    {
        On = 0,
        Off
    } // NetworkInterfacePower

    /// <summary>
    /// Defines the available print tear off lengths.
    /// </summary>
    public enum TearOffLength
    {
        None,
        Normal,
        Long
    } // TearOffLength

    /// <summary>
    /// Defines the available types of verification methods.
    /// </summary>
    public enum VerificationMethod
    {
        /// <summary>
        /// These are fixed codes rather than ordinals. Casting any other integer gives an unnamed
        /// value.
        /// </summary>
        Signature           = 0x40, //64
        PINOnline           = 0x41, //65
        PINOffline          = 0x61, //97
        NoVerification      = 0x2D, //45
        NoCVM               = 0x2F, //47
        CVMFailed           = 0x20, //32
        Combined            = 0x62, //98
        ConsumerDevice      = 0x25 //37
    } // VerificationMethod

    /// <summary>
    /// Defines the available store and forward (offline) status values.
    /// </summary>
    public enum StoreAndForwardStatus
    {
        /// <summary>
        /// Store and Forward completed successfully.
        /// </summary>
        Ok,

        /// <summary>
        /// Store and Forward pushback indicates that host authorisation was not successful.
        /// </summary>
        FailureOnHostAuth,

        /// <summary>
        /// Store and Forward pushback indicates that the queue could not be extracted.
        /// </summary>
        QueueExtractionFailure,

        /// <summary>
        /// Store and Forward pushback indicates that the queue could not be delivered.
        /// </summary>
        FailureToSendToHost,
    } // StoreAndForwardStatus

    public delegate void NotificationHandler(NotificationEventArgs evt);
    public delegate void ScreenStatusHandler(int screenId);

    /// <summary>
    /// Defines the available card reader types.
    /// </summary>
    public enum TypeOfCardReader
    {
        /// <summary>
        /// Each reader type is one bit, so several can be combined with |. No member is 0.
        /// </summary>
        MagneticStripeCard = 1 << 0,
        ChipCard           = 1 << 1,
        ContactlessCard    = 1 << 2
    } // TypeOfCardReader
} // namespace
