namespace DalviDor.Standalone
{    
    /// <summary>
    /// Indicated the card scheme for contactless cards
    /// </summary>
    public enum ContactlessCardSchemes
    {
        /// <summary>
        /// Indicates Not a contactless card
        /// </summary>
        None,
        /// <summary>
        /// Indicates a normal contactless card, i.e. Maestro/ID#/EIS brand
        /// </summary>
        ContactlessOther,
        /// <summary>
        /// Indicates a VISA contactless card
        /// </summary>
        ContactlessVisa,
        /// <summary>
        /// Indicates a MasterCard contactless card
        /// </summary>
        ContactlessMastercard
    }

    /// <summary>
    /// Indicates the type of audible beep response
    /// </summary>
    public enum BeepType
    {
        /// <summary>
        /// The beep to indicate a card error or transaction declined.
        /// This must always be played at the full volume indicated by the POS
        /// </summary>
        CardErrorOrDeclined, 
        /// <summary>
        /// The beep to indicate a transaction was approved but the card needs to be removed.
        /// Typically this is played at about 70% of the full volume indicated by the POS
        /// </summary>
        ApprovedRemoveCard,
        /// <summary>
        /// The beep played if a user interaction (e.g. keypress) times out or is interrupted
        /// </summary>
        TimeOutOrInterrupted, 
        /// <summary>
        /// The short beep played every time a key is pressed
        /// </summary>
        KeyPress,
        /// <summary>
        /// The beep played when an invalid key press is received
        /// </summary>
        InvalidKeyPress, 
        /// <summary>
        /// The attention beep used for specific user interactions and displays.
        /// E.g. on the PIN entry screen
        /// </summary>
        Attention,
        /// <summary>
        /// The default beep for any other indication when specific details
        /// are not known
        /// </summary>
        Default 
    }

    /// <summary>
    /// Indicates the status of the card to Path, as determined by the application
    /// during the call to the components ::VerifyCard function.
    /// </summary>
    public enum CardStatus 
    {
        /// <summary>
        /// The card is OK for Path to continue attempting to process the transaction
        /// </summary>
        OK,
        /// <summary>
        /// Prevents Path continuing to attempt to process the card.
        /// All other cards will still be attempted (subject to component restrictions and configuration).
        /// </summary>
        Reject,
        /// <summary>
        /// Similar to Reject but also further attempts to read cards will be aborted immediately.
        /// </summary>
        RejectAndEndTransaction
    }

    /// <summary>
    /// The AddWifiResult indicates if the wireless network was able to connect. Lets applications determine
    /// if it needs to call on a further list of known wireless networks
    /// </summary>
    public enum AddWifiResult
    {
        /// <summary>
        /// wireless network added and connected
        /// </summary>
        Success,
        /// <summary>
        /// connection to private wireless network failed, but network added
        /// </summary>
        ConnectFailed, 	            
        /// <summary>
        /// wireless network didn't connect because an existing/known network was found, nothing was added or configured on the protiva.
        /// </summary>
        AddFailed,
    }

    /// <summary>
    /// Used to select the Font used for printing
    /// </summary>
    public enum FontSelection
    {
        /// <summary>
        /// Use the proportional width system font - with normal font weight. This font character line are more
        /// </summary>
        VariableWidth_Normal,
        /// <summary>
        /// Use the proportional width system font - with bold (thick) font weight.
        /// </summary>
        VariableWidth_Bold,
        /// <summary>
        /// Use the proportional width system font - with large (4x) font size.
        /// </summary>
        VariableWidth_Large,
        /// <summary>
        /// Use the fixed width system font - with normal font weight. This font character line, it is not a monospace font.
        /// </summary>
        FixedWidth_Normal,
        /// <summary>
        /// Use the fixed width system font - with normal bold font weight. This font character line, it is less dense that the VariableWidth_Bold.
        /// </summary>
        FixedWidth_Bold,
        /// <summary>
        /// Use the fixed width system font - with large (4x) font size.
        /// </summary>
        FixedWidth_Large
    }

    /// <summary>
    /// Indicates an asynchronous (non-payment related) operation
    /// </summary>
    public enum AsynchronousOperations
    {
        /// <summary>
        /// The operation to allow the point of sale to request that the transaction is aborted from the perspective of transactions to Path Protiva
        /// e.g. for subsequent payment system reconciliation
        /// </summary>
        RequestTransactionAbort
    }

    /// <summary>
    /// Indicates an extended type of transaction
    /// </summary>
    public enum ExtendedTransactionTypes
    {
        /// <summary>
        /// No extended transaction type
        /// </summary>
        None,
        /// <summary>
        /// Reversed acquiring transaction
        /// </summary>
        ReversedAcquiring
    }

    /// <summary>
    /// Indicates which entity authorised a transaction
    /// </summary>
    public enum AuthorisingEntity
    {
        /// <summary>
        /// The DECLINED_BEFORE_AUTH status field from the TRANS_AUTH_INTERNAL entry which associated with the transaction
        /// using its DAMS Transaction Id* was false
        /// </summary>
        DPC0 = '0',
        /// <summary>
        ///  Path Protiva terminal offline fallback
        /// </summary>
        LocalDevice = '1',
        /// <summary>
        /// Depricated - no longer in use
        /// </summary>
        DPC3 = '3',
        /// <summary>
        /// Depricated - no longer in use
        /// </summary>
        DPC4 = '4',
        /// <summary>
        /// Card Issuer
        /// </summary>
        CardIssuer = '5',
        /// <summary>
        /// global interchange
        /// </summary>
        InterchangeInterface = '6',
        /// <summary>
        /// Visa - Epss
        /// </summary>
        InterchangeVisaEpss = '7',
        /// <summary>
        /// The Merchant has authorized the transaction, e.g. a low value transaction below floor limit
        /// </summary>
        Merchant = '9',
        /// <summary>
        /// A manual entry transaction which was attempted online and declined - no authorisation performed locally. 
        /// </summary>
        ManualEntry = 'M',
        /// <summary>
        /// The DECLINED_BEFORE_AUTH status field from the TRANS_AUTH_INTERNAL entry which associated with the transaction
        /// using its DAMS Transaction Id* was true  - no authorisation performed locally, invalid card number etc.
        /// </summary>
        DeclinedBeforeAuth = '-'
    }

    /// <summary>
    /// Indicates how the transaction was authorized
    /// </summary>
    public enum AuthorisationMethod
    {
        /// <summary>
        /// The transaction was authorized Online by the telecommunications connection to Global Payments
        /// </summary>
        Online = '1',
        /// <summary>
        /// The transaction was authorized Offline by the Path Protiva
        /// </summary>
        Offline = '2',
        /// <summary>
        /// Authorisation by telephone
        /// </summary>
        Phone = '4',
        /// <summary>
        /// No authorisation has been obtained for the transaction
        /// </summary>
        None = '5',
        /// <summary>
        /// The transaction was declined before authorization due to an invalid card.
        /// </summary>
        DeclinedBeforeAuth = '-'
    }

    /// <summary>
    /// Indicates the type of user input passed to the component's ::HandleUserInput function
    /// </summary>
    public enum UserInputs
    {
    }
}
