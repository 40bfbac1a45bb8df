/*
 * Collects everything needed to print a receipt for one transaction: card and entry details,
 * authorisation outcome, amounts, EMV, merchant and currency-conversion data, and a timestamp.
 * TransactionReport separately pairs a result with diagnostic text.
 */
using System;

namespace DalviDor.Standalone
{
    public class ReceiptData
    {
        public enum DebitCreditSelection
        {
            Debit = 0,       // To be debited from the payee's bank account
            Credit = 1,      // To be transferred to the payee's bank account
            NoSelection = 2, // This specific payment type is not supported by the transaction
        }

        #region members
        public TransactionInfo Transaction;

        /// <summary>
        /// Defaults to false, so a receipt is a normal transaction unless a caller marks it as a
        /// reversal.
        /// </summary>
        public bool IsReversal = false;
        public bool Approved;
        public string ApprovalCode;
        public TransactionAmounts AuthorisedAmounts;
        public VerificationMethod Verification;
        public AuthorisationMethod Authorisation;
        public AuthorisingEntity AuthEntity;
        public string AuthorisationResponseCode;
        public string ReferenceNumber;
        public string FinancialInstitution;
        public string DenialText;
        /// <summary>
        /// Starts as None, so receipts for non-contactless entry need no assignment.
        /// </summary>
        public ContactlessCardSchemes ContactlessScheme = ContactlessCardSchemes.None;
        public EMVElements EMV;
        public string CardType;
        public string AlternativePaymentMethod;
        public DateTime Timestamp;
        public string CurrencyCode;
        public MerchantData MerchantInformation;
        public string AcquirerReference;
        public DebitCreditSelection DebitCredit;
        public string CardholderName;
        public string ExpiryDate;
        public DCCData DCC;

        #endregion


        #region nested_types
        /// <summary>
        /// Because this is a struct, assigning Transaction copies its values, and changing a copy
        /// does not change the receipt.
        /// </summary>
        public struct TransactionInfo
        {
            public TransactionType TransactionType;
            public string PaymentCardNumber;
            public string PaymentCode;
            public CardInformation.EntryMethod CardEntryMethod;
            /// <summary>
            /// Stored as a byte, so it holds values from 0 to 255.
            /// </summary>
            public byte PanSequenceNumber;
        }
        #endregion
    }

    public class TransactionReport
    {
        public TransactionResult Result;
        public string DiagnosticText;
    }
}
