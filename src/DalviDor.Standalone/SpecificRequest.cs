namespace DalviDor.Standalone
{
    public class SpecificRequest
    {
        public enum QueryType
        {
            SignatureVerification = 0,  // Get signature from the cardholder to compare against a signature stored on the card
            VoiceReferralCode = 1,      // Voice referral to an organisation not known by the payment system
            ParameterUpdateConfirmation = 2, // A terminal configuration update is available. Indicates whether to perform it now.
            EmbossedCardImprintTaken = 3,    // Commit transaction only after card has been imprinted
            PaymentCode = 4,                 // Prompt user for a user defined value
            VATAmount = 5,                   // Prompt user for a user enabled VAT amount
            FallbackToMagstripe = 6,         // Inform user that chip couldn't be read and ask them to swipe instead
            DccOnOriginalPurchase = 7,       // Inform user that they selected currency conversion on the original purchase so can't use a DCC card
        }

        #region members
        public QueryType RequiredInformation;
        public string SupplementaryText = string.Empty;
        /// <summary>
        /// As a ulong, this cannot carry negative numbers; it defaults to 0.
        /// </summary>
        public ulong SupplementaryNumber = 0;
        public ReceiptData Receipt = null;
        #endregion

        # region constructors
        /// <summary>
        /// Arguments are stored unchanged, so text may be null here, although the shorter overloads
        /// pass string.Empty.
        /// </summary>
        public SpecificRequest(QueryType query, string text, ulong number, ReceiptData receipt)
        {
            this.RequiredInformation = query;
            this.SupplementaryText = text;
            this.SupplementaryNumber = number;
            this.Receipt = receipt;
        }

        /// <summary>
        /// The overloads fill unspecified values with string.Empty, 0 and a null receipt.
        /// </summary>
        public SpecificRequest(QueryType query)
            : this(query, string.Empty, 0, null)
        {
        }

        public SpecificRequest(QueryType query, string text)
            : this(query, text, 0, null)
        {
        }

        public SpecificRequest(QueryType query, ulong number)
            : this(query, string.Empty, number, null)
        {
        }

        /// <summary>
        /// A request built from a receipt alone is always a SignatureVerification query.
        /// </summary>
        public SpecificRequest(ReceiptData receipt)
            : this(QueryType.SignatureVerification, string.Empty, 0, receipt)
        {
        }
        #endregion
    }
}
