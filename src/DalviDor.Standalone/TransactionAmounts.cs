/*
 * Holds one transaction's amounts as unsigned fields plus a selected currency; the three-argument
 * constructor sets only amount, cash-back and VAT, leaving the others zero.
 */
namespace DalviDor.Standalone
{
    public class TransactionAmounts
    {
        public uint Amount;
        public uint CashBackAmount;
        public uint VatAmount;
        public uint CashAdvanceChargeAmount;
        public uint GratuityAmount;
        public int SelectedCurrency;

        public TransactionAmounts(uint amount, uint cashBackAmount, uint vatAmount)
        {
            Amount = amount;
            CashBackAmount = cashBackAmount;
            VatAmount = vatAmount;
        }

        public TransactionAmounts()
        {
        }
    }
}
