/*
 * Country code, operating currency, available currencies and transaction descriptors, plus
 * merchant data that defaults to null.
 */
using System.Collections.Generic;

namespace DalviDor.Standalone
{
    public class TerminalConfiguration
    {
        public int CountryCode;
        public CurrencyDefinition OperatingCurrency;
        public List<CurrencyDefinition> AvailableCurrencies;
        public IList<POSTransactionDescriptor> DebitCreditParameters_TransactionDescriptors;

        public MerchantData Merchant = null;
    }
}
