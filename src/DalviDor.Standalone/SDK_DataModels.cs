using System.Globalization;

namespace DalviDor.Standalone
{
    /// <summary>
    /// The CurrencyDefinition is used to provide the currency information to the components.
    /// This is the same definition that is provided from PATH to Path Protiva and so it should remain consistent over updates.
    /// The DecimalPlaces and Multiplier need to be consistent as described in the individual fields below.
    /// </summary>
    public struct CurrencyDefinition
    {
        /// <summary>
        /// The 3 character code for the currency (e.g. EUR)
        /// Set to "---" if not a known currency, such as with some vouchers
        /// </summary>
        public string Code;
        /// <summary>
        /// The numeric value of the currency in the ISO standard. 
        /// E.g. 826 for GBP
        /// Set to "0" if Code is "---"
        /// </summary>
        public int IsoValue;
        /// <summary>
        /// The cultural group for the currency - this can be used to display or format the amount consistent with 
        /// local usage. So for en-GB, GBP is displayed as £123,456.78
        /// This field can be set to null, which indicates the Path default culture (ChromeRegional Options) should be used
        /// </summary>
        public CultureInfo Culture;
        /// <summary>
        /// The multiplier to convert from the transaction amount (the database value) to the currency amount, or vice-versa:
        /// (currencyAmount = transactionAmount / Multiplier OR transactionAmount = currencyAmount * Multiplier). 
        /// This field must comply with the IsoValue, DecimalPlaces and TipSmallestUnit:
        ///   Multiplier MUST BE set to 1 when TipSmallestUnit is also 1.
        ///   Multiplier MUST BE set with the value as configured for the currency otherwise (as described in the ISO4217 document for 100, 1000, 10000) and
        ///   Multiplier must always be an exact power of 10
        /// </summary>
        public decimal Multiplier;
        /// <summary>
        /// The DecimalPlaces field is used to represent the number of digits after the decimal point in the currency
        /// which is used when parsing and displaying the amount.
        /// E.g. for JPY this must be set to 0 (no decimal places) but for EUR this must be set to 2
        /// This field MUST comply with the Multiplier as described above
        /// </summary>
        public int DecimalPlaces;
        /// <summary>
        /// Set to true if the smallest denomination is 1 (or less) otherwise set to false (i.e. when there are 100, 1000 or 10000 of the smallest denomination)
        /// The smallest denomination is the lowest value of non-zero tip amount which can be entered by the cardholder on a screen.
        /// E.g. set to true for JPY, EUR and AUD and false for BHD.
        /// </summary>
        public bool TipSmallestUnit;
    }

    /// <summary>
    /// The answer of the component to ::GetSpecificData
    /// </summary>
    public class SpecificResponse
    {
    }

    /// <summary>
    /// One element of a FlexibleDisplay
    /// </summary>
    public class FlexibleDisplayElement
    {
    }

    /// <summary>
    /// The EMV data elements printed on the payment system receipt
    /// </summary>
    public class EMVElements
    {
    }

    /// <summary>
    /// The merchant details printed on the payment system receipt
    /// </summary>
    public class MerchantData
    {
    }

    /// <summary>
    /// The dynamic currency conversion details of a transaction
    /// </summary>
    public class DCCData
    {
    }

    /// <summary>
    /// Where log files are uploaded to
    /// </summary>
    public class FtpDestination
    {
    }

    /// <summary>
    /// Describes one transaction type of the debit/credit parameters
    /// </summary>
    public class POSTransactionDescriptor
    {
    }
}
