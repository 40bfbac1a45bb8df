/*
 * Turns the form's fields into a PaymentParams when Send is clicked, then closes the form.
 */
using System;
using System.Windows.Forms;

namespace PayAtTableECR
{
    public partial class PaymentForm : Form
    {
        /// <summary>
        /// Stays null if the form is closed any way other than Send.
        /// </summary>
        public PaymentParams paymentParams = null;
        public PaymentForm()
        {
            InitializeComponent();
        }

        private void sendTransaction_Click(object sender, EventArgs e)
        {
            paymentParams = new PaymentParams(currency.Text, amount.Text, cashback.Text, paymentType.Text, null, null, null, null, terminalIdtextBox.Text, true, false, optWaitForRemoval.Checked, optDisableTipAttr.Checked, optDisableTipAmt.Checked, messageIdtextBox.Text);
            this.Close();
        }
    }
}
