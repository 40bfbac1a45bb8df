/*
 * Carries the same payment values as PaymentParams without MessageId, and its constructor also
 * fills the chip, BAX and product code options. It is a plain class and does not derive from
 * EventArgs.
 */
namespace PayAtTableECR
{
    public class PaymentUpdateEventArgs
    {
        /// <summary>
        /// TransactionID is the only member the constructor leaves unset.
        /// </summary>
        public string TransactionID { set; get; }
        public string Currency { set; get; }
        public string Amount { set; get; }
        public string CashBack { set; get; }
        public string PaymentType { set; get; }
        public string PAN { set; get; }
        public string Expiry { set; get; }
        public string SequenceNumber { set; get; }
        public string Track2Data { set; get; }
        public string TerminalId { set; get; }
        
        public bool SendCardData { set; get; }
        public bool SendManual { set; get; }
        public bool DisableChipXpress { set; get; }
        /// <summary>
        /// These are public fields, not properties, so property-based reflection or binding will
        /// skip them.
        /// </summary>
        public bool WaitForCardRemoval = false;
        public bool DisableTipAttr = false;
        public bool DisableTipAmt = false;
        public bool DisableBax = false;

        public bool EnableProductCode = false;
        public string ProductCode { set; get; }

        /// <summary>
        /// Eight bool parameters follow one another in the order sendCardData, sendManual,
        /// disableChipXpress, waitForCardRemoval, disableTipByAttr, disableTipByAmt,
        /// disableBankAxept, enableProductCode, so a swapped argument still compiles and silently
        /// sets the wrong option.
        /// </summary>
        public PaymentUpdateEventArgs(string stringCurrency, string stringAmount, string stringCashBack, 
                                      string stringPaymentType, string stringPAN, string stringExpiry,
                                      string stringSequenceNumber, string stringTrack2Data, string terminalId, 
                                      bool sendCardData, bool sendManual, bool disableChipXpress, bool waitForCardRemoval,
                                      bool disableTipByAttr, bool disableTipByAmt,
                                      bool disableBankAxept, bool enableProductCode, string productCode)
        {
            Currency       = stringCurrency;
            Amount         = stringAmount;
            CashBack       = stringCashBack;
            PaymentType    = stringPaymentType;
            PAN            = stringPAN;
            Expiry         = stringExpiry;
            SequenceNumber = stringSequenceNumber;
            Track2Data     = stringTrack2Data;
            TerminalId     = terminalId;
            SendCardData   = sendCardData;
            SendManual     = sendManual;
            DisableChipXpress = disableChipXpress;
            WaitForCardRemoval = waitForCardRemoval;
            DisableTipAttr = disableTipByAttr;
            DisableTipAmt  = disableTipByAmt;
            // DisableBax takes its value from the disableBankAxept parameter.
            DisableBax     = disableBankAxept;
            EnableProductCode = enableProductCode;
            // ProductCode is stored even when enableProductCode is false; nothing here links the
            // two.
            ProductCode       = productCode;
        }
    }
}
