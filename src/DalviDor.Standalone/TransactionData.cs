/*
 * A transaction request: type, amounts and retrieval reference, with options and extensions that
 * stay null unless set.
 */
namespace DalviDor.Standalone
{
    public class TransactionExtensions
    {
        public ExtendedTransactionTypes ExtendedTransactionType;
        public string ProductGroup;

        public TransactionExtensions(ExtendedTransactionTypes extendedTransactionType, string productGroup)
        {
            ExtendedTransactionType = extendedTransactionType;
            ProductGroup = productGroup;
        }

        /// <summary>
        /// Leaves ExtendedTransactionType at its zero value and ProductGroup null.
        /// </summary>
        public TransactionExtensions()
        {
        }
    }

    public class TransactionData
    {
        public TransactionType Type;
        public TransactionAmounts Amounts;
        public string RetrievalReference;

        public TransactionOptions Options = null;
        public TransactionExtensions Extensions = null;
    }
}
