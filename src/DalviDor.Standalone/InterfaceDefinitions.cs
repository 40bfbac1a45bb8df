using System;

namespace DalviDor.Standalone
{
    /// <summary>
    /// The IComponent interface describes the entry points and callbacks for the component to operate with the main PAT application
    /// Implementation for this interface is via the StandaloneComponent class.
    /// </summary>
    public interface IComponent
    {
        /// <summary>
        /// Called by PAT to initialize the component
        /// </summary>
        /// <param name="paymentApplication"> The application PAT Protiva(standalone component only) can exploit the ComponentCommunications class for
        /// some operations, Such as beep, flash backlight and key capture
        /// </param>
        /// <param name="sysinfo"> Provides access to system level variables and configuration
        /// </param>
        bool Initialise(IPaymentApp paymentApplication, SystemInfo sysinfo);

        /// <summary>
        /// This is the ComponentName (or brand) given to this component and must match the component which 
        /// appears within the POS Request Window.
        /// </summary>
        String ComponentName
        {
            // The getter is the only accessor, so callers can read the name but never assign it
            // through this interface.
            get;
        }



        /// <summary>
        /// Called before the component provides BeginSession_Request, i.e. the start of POS session. It can be used to finalize anything 
        /// related to the previous session.
        /// </summary>
        /// <param name="status"> Current terminal status information
        /// </param>
        void RunPreSession(TerminalStatus status, out SessionData session);

        /// <summary>
        /// Called just before any authorisation is done. The component can initialize tables and other data needed.
        /// </summary>
        /// <param name="status"> Current terminal status information
        /// </param>
        /// <param name="transaction"> The current POS transaction data
        /// </param>
        void RunPreTransaction(TerminalStatus status, out TransactionData transaction);

        /// <summary>
        /// Called when all the card data and merchants override values have been verified, that no known invalid cards are read.
        /// If the component needs any more information from the POS terminal, reject the card with CARD_REJECT_AND_END_TRANSACTION
        /// the PAT will then request any data required to perform the transaction from the user. This information will then be provided to
        /// the component when SpecificRequest is called - with the information from the card and POS.
        /// </summary>
        /// <param name="card">All card information, including detection of swipe, chip etc.</param>
        /// <param name="tspId">The transaction service provider id related to the card, i.e. who routed the transaction
        /// </param>
        /// <returns>The Status Flag to PAT, indicating whether this particular card reader is accepted, rejected, etc</returns>
        CardValidationResult VerifyCard(CardInformation card, String tspId);

        /// <summary>
        /// Indicates the type of user input that PAT requires which has interrupted the normal processing
        /// </summary>
        /// <param name="item">
        /// - Value of UserInputs enum.
        ///  IC_CANCEL_CLEAR:to indicate the user hit either the Cancel or Clear key 
        ///  IC_NUMBER: numeric entry keyCode contains the char '0' .. '9' (ASCII 48... 57/0x38 ... 0x39) and 
        ///  IC_OK: indicates execution of a "cancel", "clear" or "close transaction" entry (enter key on the keypad) or with an null sigture buffer the reset signature button
        ///  </param>
        /// <param name="keyCode"> Describes the exact character for the user
        /// </param>
        /// <param name="id"> MenuID if IC_MENU_ITEM was pressed, otherwise INVALID_MENU_ITEM
        /// </param>
        void HandleUserInput(UserInputs item, char keyCode, int id);

        /// <summary>
        /// Used by the component to obtain the specific requested conditions.
        /// </summary>
        /// <param name="required">Specifies the exact information about the current status of a transaction that is required by the component
        /// </param>
        /// <param name="response">This is set with the ResponseRequest enum value or the string array of bytes depending on the value of required
        /// </param>
        void GetSpecificData(SpecificRequest required, out SpecificResponse response);

        /// <summary>
        /// Provides the payment system receipt data via a data object which contains all the fields required 
        /// regardless of card scheme.
        /// </summary>
        /// <param name="item">
        /// </param>
        void HandleReceiptData(ReceiptData item);

        /// <summary>
        /// Called when a transaction is completed. Most importantly, when handled off line via 'delayed comms'. Components which
        /// need this information should copy the info as soon as possible - as it will be released as soon as this function returns.
        /// </summary>        
        void TransactionComplete(TransactionReport report);

        /// <summary>
        /// Sometimes called by the PAT as the last command before shutting down, when hard boot is required. Allows the component
        /// to do a suitable shutdown. Which shutsdown the ProtivaPaymentApplication and flag for hard boot.
        /// </summary>
        void ShutdownPOS();
    }

    /// <summary>
    /// The payment application handed to the component by ::Initialise
    /// </summary>
    public interface IPaymentApp
    {
    }
}
